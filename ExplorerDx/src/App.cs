/*
 * A Xamarin.Forms application root that holds process-wide static state: lazily loaded settings,
 * the in-app purchase service, a start time, a return-app name and the picture shown on a result
 * page. Both constructors run Initialize. It starts a background task that raises and saves the
 * launch count and sets up purchases when the network is up, then shows StartPage. The
 * pickup-image setters do nothing until ResultPage has been assigned. Lifecycle hooks stop the
 * barcode scanner on sleep and restart it on resume.
 */
using ExplorerDx.Controller;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Models.Payment;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using ExplorerDx.Views;
using SharedLibrary.Attribute;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ExplorerDx
{
    public class App : Application
    {
        public static App Instance { get; set; }
        private static SettingsInfo _settings = null;
        public static SettingsInfo Settings
        {
            [DebuggerStepThrough]
            get
            {
                if (_settings == null)
                {
                    // Fetched on the first read and cached, so every later read returns the same
                    // object and edits such as ExecCount++ stay in memory until Save is called.
                    _settings = DependencyService.Get<ISettingService>().GetSettings();
                }
                return _settings;
            }
        }
        public static List<InAppPurchase> Purchases = new List<InAppPurchase>();
        public static IInAppService InAppService = null;
        private static bool _isSetRestoreEvent = false;
        public static IInAppService GetInAppService()
        {
            if (InAppService == null)
            {
                InAppService = DependencyService.Get<IInAppService>();
            }

            // The flag attaches the restore handler once, however often this is called; without it
            // each call would add another subscription and save purchase state repeatedly per
            // restore.
            if (!_isSetRestoreEvent)
            {
                InAppService.OnRestoreCompleted += ExplorerDx.Models.Common.SavePurchaseState;
                _isSetRestoreEvent = true;
            }
            return InAppService;
        }

        public static DateTime StartTime { get; set; }
        public static int StartUpTime()
        {
            // Whole seconds since StartTime, with the fraction cut off: 90.7 seconds elapsed gives
            // 90.
            return (int)(DateTime.Now - StartTime).TotalSeconds;
        }

        private static BaseImage _pickupImage = null;
        private static ContentPage _resultPage = null;
        public static ContentPage ResultPage
        {
            set
            {
                _resultPage = value;
            }
        }

        public static void GetImageSize(ref double width, ref double height)
        {
            // SetImageControl reads _resultPage directly, so ResultPage must be assigned first.
            // GetPickupImageSource below does not locate the control and relies on an earlier call
            // having done so.
            SetImageControl();
            width = _pickupImage.WidthRequest;
            height = _pickupImage.HeightRequest;
        }
        public static ImageSource GetPickupImageSource()
        {
            return _pickupImage.Source;
        }
        public static void SetPickupImageSource(string filePath)
        {
            if (_resultPage == null) return;

            SetImageControl();
            _pickupImage.Source = null;
            _pickupImage.Source = ImageSource.FromFile(filePath);
        }
        public static void SetPickupImageSource(Stream stream)
        {
            if (_resultPage == null) return;

            SetImageControl();
            _pickupImage.Source = null;
            // The lambda returns this same stream object each time the source is opened, so
            // reading starts wherever the stream's position currently is.
            _pickupImage.Source = ImageSource.FromStream(() => stream);
        }
        public static void SetPickupImageSource(ImageSource source)
        {
            if (_resultPage == null) return;

            SetImageControl();
            _pickupImage.Source = null;
            _pickupImage.Source = source;
        }
        private static void SetImageControl()
        {
            // A control named "imgPicture" in the page's markup takes priority over any image
            // created by code.
            var foundImage = _resultPage.FindByName<BaseImage>("imgPicture");
            if (foundImage == null && _pickupImage != null && _pickupImage.Parent != null
                && _pickupImage.Parent == _resultPage.FindByName<BaseStackLayout>("baseLayout"))
            {
                // The image added earlier to this page's "baseLayout" is reused.
                return;
            }
            // When no named image exists and the cached one does not belong to this page's layout,
            // the cache is replaced by null and the branch below creates a new image and appends
            // it to "baseLayout".
            _pickupImage = foundImage;
            if (_pickupImage == null)
            {
                _pickupImage = new BaseImage()
                {
                    Aspect = Aspect.AspectFit
                };
                _resultPage.FindByName<BaseStackLayout>("baseLayout")
                    .Children.Add(_pickupImage);
            }

        }
        public static string IntentFilePath { get; set; }

        public App(string intentFilePath)
        {
            IntentFilePath = intentFilePath;
            Initialize();
        }
        private static string _returnApp = string.Empty;
        public static string ReturnApp
        {
            get
            {
                // Keeps only the text after the last dot, lowercased: "Com.Example.Viewer" becomes
                // "viewer". The trimmed value is written back to the field, so later reads find no
                // dot and return the same result.
                var lastIndex = _returnApp.LastIndexOf(".");
                if (lastIndex >= 0) _returnApp = _returnApp.Substring(lastIndex + 1);
                return _returnApp.ToLower();
            }
            set
            {
                _returnApp = value;
            }
        }
        [Preserve(Conditional = true)]
        public App()
        {
            Initialize();
        }
        public void Initialize()
        {
            try
            {
                Instance = this;
                // Stored application properties are wiped on every start.
                Application.Current.Properties.Clear();

                // Not awaited: StartPage appears without waiting, and any failure inside is only
                // logged.
                Task.Run(() =>
                {
                    try
                    {
                        Settings.ExecCount++;
                        DependencyService.Get<ISettingService>().Save(_settings);

                        if (Common.NetworkService.IsNetworkAvailable())
                        {
                            // When offline this is skipped, so the restore handler is not attached
                            // during this run.
                            GetInAppService().Initialize("explorerdx_paid_version"
                                , ExplorerDx.Models.Common.ItemType);
                            LogUtility.OutPutInfo("App.Initialize() InAppService.Initialized.");
                        }
                        else
                        {
                            LogUtility.OutPutInfo("App.Initialize() Network is unavailable.");
                        }
                    }
                    catch (Exception tex)
                    {
                        LogUtility.OutPutError(tex);
                    };
                }).ConfigureAwait(false);


                Common.SetModelNumber();
                MainPage = new StartPage();
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError("App.Initialize:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        protected override void OnStart()
        {// Handle when your app starts
            base.OnStart();
        }

        protected override void OnSleep()
        {// Handle when your app sleeps
            base.OnSleep();
            // The scanner is stopped while the app is in the background and restarted with false
            // in OnResume.
            ZXingUtility.StopScanning();
        }

        protected override void OnResume()
        {// Handle when your app resumes
            base.OnResume();
            if (Device.RuntimePlatform == "iOS")
            {
                ExplorerDx.Models.Common.CultureReset();
            }
            ZXingUtility.StartScanning(false);
        }

    }
}
