/*
 * Shows a live camera barcode scanner with a flash button and two text labels over it, then turns
 * each scan into a choice of follow-up actions. The page shares one scanner view with
 * Controller.ZXingUtility. The constructor stores the view there and subscribes OnScanResult;
 * OnAppearing starts scanning, OnDisappearing stops it, and OnDispose unsubscribes and may release
 * the view. A scan stops the scanner, shows an action sheet on the main thread built from the
 * scanned text, and runs the chosen action through a dependency service.
 */
using System;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Services;
using Xamarin.Forms;
using Environment = System.Environment;
using AppResources = ExplorerDx.Resources.AppResources;

namespace ExplorerDx.Views
{
    public class ReadQrPage : BaseContentPage
    {
        /// <summary>
        /// Default scanner overlay built in the constructor; its flash button toggles the torch.
        /// </summary>
        ZXing.Net.Mobile.Forms.ZXingDefaultOverlay overlay;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ExplorerDx.Views.ReadQrPage"/> class.
        /// </summary>
        public ReadQrPage() : base(false)
        {
            // Any failure while building the page is logged and shown as an alert, so the page can
            // be left partly built.
            try
            {
                // While this flag is true, OnDispose keeps Controller.ZXingUtility.ZXingView;
                // OnAppearing sets it back to false in its finally block.
                Controller.ZXingUtility.IsInitializing = true;
                IconImageSource = ImageUtility.FromFile("icon.png");
                Title = AppResources.ReadQrPageTitle;

                // Created with IsScanning false, so no scanning happens until OnAppearing or a tap
                // calls StartScanning.
                var zxing = new ZXing.Net.Mobile.Forms.ZXingScannerView
                {
                    AutomationId = "zxingScannerView",
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    IsScanning = false
                };
                // Stored on the controller so that StartScanning, StopScanning and the flash
                // handler all act on this same view.
                Controller.ZXingUtility.ZXingView = zxing;
                // The torch state starts off to match the newly created view.
                Controller.ZXingUtility.IsTorchOn = false;
                var topLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Text = AppResources.ReadQrPageOverlayTop,
                    TextColor = Color.White
                };
                var bottomLabel = new Label
                {
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Text = AppResources.ReadQrPageOverlayBottom,
                    TextColor = Color.Red
                };

                overlay = new ZXing.Net.Mobile.Forms.ZXingDefaultOverlay
                {
                    
                    AutomationId = "zxingDefaultOverlay",
                    TopText = "Hold your phone up to the barcode",
                    BottomText = "Scanning will happen automatically",
                    ShowFlashButton = zxing.HasTorch,
                };
                
                // Flips the view's torch, then copies the new value to the controller so both
                // flags agree; errors are logged and shown as an alert.
                overlay.FlashButtonClicked += (sender, e) =>
                {
                    try
                    {
                        Controller.ZXingUtility.ZXingView.IsTorchOn = !Controller.ZXingUtility.ZXingView.IsTorchOn;
                        Controller.ZXingUtility.IsTorchOn = Controller.ZXingUtility.ZXingView.IsTorchOn;
                    }
                    catch (Exception ex)
                    {
                        LogUtility.OutPutError(ex);
                        DisplayAlert(Title, ex.Message, AppResources.OK);
                    }
                };

                // Top margin for both label rows is 15, or 40 on iOS, so the top label sits 40
                // units down there.
                double margin = 15;

                if (Device.RuntimePlatform == "iOS")
                {
                    margin = 40;
                };

                var topStackLayout = new BaseStackLayout
                {
                    Margin = new Thickness(5, margin, 5, 5),
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                topStackLayout.Children.Add(topLabel);

                var bottomStackLayout = new BaseStackLayout
                {
                    Margin = new Thickness(5, margin, 5, 50),
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Orientation = StackOrientation.Horizontal
                };

                bottomStackLayout.Children.Add(bottomLabel);


                // Devices with a notch style get 23 units of bottom padding, which lifts the
                // bottom label and the scanner area.
                var paddingNotch = new Thickness(0, 0, 0, 0);

                if (Common.HasNotchStyle)
                {
                    paddingNotch = new Thickness(0, 0, 0, 23);
                }

                // All children share the grid's single cell and stack in order: the scanner at the
                // back, then the overlay, then the two label rows on top.
                Content = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = paddingNotch,
                    Children = {
                    Controller.ZXingUtility.ZXingView,
                    overlay,
                    topStackLayout,
                        bottomStackLayout
                    }
                };

                // Gesture
                var tapGestureRecognizer = new TapGestureRecognizer();
                // A tap restarts scanning. Off iOS the scanner is stopped first; on iOS
                // StartScanning(true) is called alone.
                tapGestureRecognizer.Tapped += (s, e) =>
                  {
                      try
                      {

                          if (Device.RuntimePlatform != "iOS")
                          {
                              Controller.ZXingUtility.StopScanning();
                          }

                          Controller.ZXingUtility.StartScanning(true);
                      }
                      catch (Exception ex)
                      {
                          LogUtility.OutPutError(ex);
                          DisplayAlert(Title, ex.Message, AppResources.OK);
                      }
                  };
                Content.GestureRecognizers.Add(tapGestureRecognizer);

                // This handler is removed again in OnDispose.
                Controller.ZXingUtility.ZXingView.OnScanResult += OnScanResult;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                DisplayAlert(Title, ex.Message, AppResources.OK);
            }
        }

        /// <summary>
        /// Raises the appearing event.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // A failed start is only logged, with no alert.
            try
            {
                Controller.ZXingUtility.StartScanning(true);
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
            finally
            {
                // Runs even if starting fails, so IsInitializing is always cleared once the page
                // has appeared.
                Controller.ZXingUtility.IsInitializing = false;
            }
        }

        /// <summary>
        /// Raises the disappearing event.
        /// </summary>
        protected override void OnDisappearing()
        {
            try
            {
                // Stops the camera while the page is hidden; errors are logged and
                // base.OnDisappearing still runs.
                Controller.ZXingUtility.StopScanning();
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }

            base.OnDisappearing();
        }

        /// <summary>
        /// Raises the dispose event.
        /// </summary>
        public override void OnDispose()
        {
            base.OnDispose();

            // The view can be null if the constructor failed before assigning it or if an earlier
            // dispose cleared it.
            if (Controller.ZXingUtility.ZXingView != null)
            {
                Controller.ZXingUtility.StopScanning();

                Controller.ZXingUtility.ZXingView.OnScanResult -= OnScanResult;
            }

            // The shared view is released only when no page construction is in progress.
            if (!Controller.ZXingUtility.IsInitializing)
            {
                Controller.ZXingUtility.ZXingView = null;
            }
        }

        /// <summary>
        /// Raises the scan result event.
        /// </summary>
        /// <param name="result">Result.</param>
        void OnScanResult(ZXing.Result result)
        {
            // Scanning stops at the first result so that the same code does not keep raising
            // results while the sheet is open.
            Controller.ZXingUtility.StopScanning();

            // Invoke UI when it is async.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // The extra buttons offered depend on the scanned text, as decided by
                    // GetResultButton.
                    var buttons = Controller.ZXingUtility.GetResultButton(result.Text);

                    OnBackButtonPressed();

                    var behavior = string.Empty;

                    // The title is the result label, a colon, a newline, then the scanned text.
                    // The returned label is compared with the resource strings below, so Cancel,
                    // OK or a dismissed sheet matches no branch and does nothing.
                    behavior = await DisplayActionSheet(AppResources.ReadQrPageResultTitle + ":" + Environment.NewLine + result.Text, AppResources.Cancel, AppResources.OK, buttons.ToArray());

                    if (behavior == AppResources.Copy)
                    {
                        // Copies result.ToString() under a fixed key, then shows the same string
                        // between angle brackets.
                        DependencyService.Get<IClipBoardService>().Copy(AppResources.ReadQrPagCopyKey, result.ToString());
                        await DisplayAlert(AppResources.ReadQrPageCopyTitle, "<<" + result.ToString() + ">>" + Environment.NewLine + AppResources.ReadQrPageCopyMessage, AppResources.OK);
                    }
                    else if (behavior == AppResources.LaunchBrowser)
                    {
                        var url = result.Text;
                        if (!url.ToLower().Contains("://") && !url.ToLower().Contains("http://"))
                        {
                            url = "http://" + url;
                        }

                        // The Uri constructor throws on text it cannot parse; the catch below
                        // reports that as an alert.
                        var uri = new Uri(url);
                        string applicationPackageName = null;
                        DependencyService.Get<IWebBrowserService>().Open(uri, applicationPackageName);
                    }
                    else if (behavior == AppResources.LaunchApp)
                    {
                        // The raw text is used with no scheme added, so text that is not an
                        // absolute URI throws and is reported through the alert.
                        var uri = new Uri(result.Text);
                        DependencyService.Get<IApplicationService>().Start(uri);
                    }
                    else if (behavior == AppResources.LaunchMailer)
                    {
                        var lpResults = string.Empty;

                        // The scanned text is the only recipient; the subject, body and other
                        // lists are empty or null.
                        string[] recipients = new[] { result.Text };

                        DependencyService.Get<IMailService>().StartMailer("", "", recipients, null, null, "", ref lpResults);
                    }
                    else if (behavior == AppResources.LaunchPhone)
                    {
                        // The scanned text is passed unchanged as the number to show.
                        DependencyService.Get<IPhoneService>().Show(result.Text, "");
                    }
                    else if (behavior == AppResources.Share)
                    {
                        // Both the decoded text and the raw bytes of the barcode are handed to the
                        // share service.
                        DependencyService.Get<ISharedService>().Show(AppResources.Share, result.Text, result.RawBytes);
                    }
                }
                catch (Exception ex)
                {
                    // Errors from any chosen action are logged and shown as an alert on the main
                    // thread.
                    LogUtility.OutPutError(ex);
                    await DisplayAlert(Title, ex.Message, AppResources.OK);
                }
            });
        }
    }
}
