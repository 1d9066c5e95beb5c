/*
 * Holds the single scanner view that the QR pages share, and starts or stops it. Scanning resumes
 * only while a QR reading page is in front, unless forced. It also chooses the action buttons
 * offered for a scanned result.
 */
using System.Collections.Generic;
using ExplorerDx.Resources;
using SharedLibrary.Utility;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace ExplorerDx.Controller
{
    public static class ZXingUtility
    {
        private static ZXingScannerView _zxingView;

        public static ZXingScannerView ZXingView
        {
            get { return _zxingView; }
            set
            {
                if (_zxingView != null)
                {
                    _zxingView = null;
                }
                _zxingView = value;
            }
        }

        public static bool IsInitializing { get; set; }

        public static bool IsTorchOn { get; set; }

        /// <summary>
        /// スキャン開始
        /// </summary>
        public static void StartScanning(bool isForce = false)
        {
            if (_zxingView == null) return;
            // Without isForce this reads NavigationController.NaviPage, so
            // NavigationController.Initialize must already have run.
            if (isForce || (NavigationController.NaviPage.CurrentPage != null &&
                (NavigationController.NaviPage.CurrentPage.GetType() == typeof(Views.ReadQrPage) || NavigationController.NaviPage.CurrentPage.GetType() == typeof(Views.ReadQrPage2))))
            {
                _zxingView.AutoFocus();
                _zxingView.IsScanning = true;
                _zxingView.IsAnalyzing = true;
                if (IsTorchOn)
                {
                    // When the torch flag is set, the torch is switched off and then on so its
                    // state is applied again when scanning restarts.
                    _zxingView.IsTorchOn = false;
                    _zxingView.IsTorchOn = true;
                }
            }
        }

        /// <summary>
        /// スキャン中止
        /// </summary>
        public static void StopScanning()
        {
            if (_zxingView == null) return;
            _zxingView.IsAnalyzing = false;
            _zxingView.IsScanning = false;
        }

        public static System.Collections.Generic.List<string> GetResultButton(string result)
        {
            List<string> buttons = new List<string>();

            // Copy is always first. A URL gets LaunchBrowser, and only a result that is not a URL
            // can get LaunchApp for a URL scheme. The mail and phone checks are independent, and
            // Share is added on iOS only. Example: a result that RegexUtility.IsUrl accepts gives
            // Copy and LaunchBrowser, plus Share on iOS.
            buttons.Add(AppResources.Copy);

            if (RegexUtility.IsUrl(result))
            {
                buttons.Add(AppResources.LaunchBrowser);
            }
            else if (RegexUtility.IsUrlScheme(result))
            {
                buttons.Add(AppResources.LaunchApp);
            }

            if (RegexUtility.IsMailAddress(result))
            {
                buttons.Add(AppResources.LaunchMailer);
            }
            if (RegexUtility.IsPhoneNumber(result))
            {
                buttons.Add(AppResources.LaunchPhone);
            }
            if (Device.RuntimePlatform == Device.iOS)
            {
                buttons.Add(AppResources.Share);
            }

            return buttons;
        }

    }
}
