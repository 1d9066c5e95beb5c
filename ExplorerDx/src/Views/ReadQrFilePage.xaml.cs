/*
 * Lets the user pick a picture from the device gallery, decode a QR code from it and act on the
 * decoded text. Tapping the picture calls the image service's gallery after the page registers
 * itself as App.ResultPage, and this also enables the scan button. The scan handler turns the
 * picture's current source into a byte array and decodes it with the ZXing service. It then shows
 * the text in an action sheet and dispatches the chosen option to a platform service. Exceptions
 * are written to lblError and the log, and each handler re-enables its control in a finally block.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ExplorerDx.Resources;
using ExplorerDx.Models;
using ExplorerDx.Services;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;

using ZXing;

namespace ExplorerDx.Views
{
    public partial class ReadQrFilePage : BaseContentPage
    {
        public ReadQrFilePage()
            : base(false)
        {
            InitializeComponent();

            try
            {
                Title = AppResources.ReadQrFilePageTitle;

                var tapGestureRecognizer = new TapGestureRecognizer();

                // OnTapped is synchronous; the zero delay only gives the async lambda something to
                // await.
                tapGestureRecognizer.Tapped += async (s, e) =>
                {
                    OnTapped(s, e);
                    await System.Threading.Tasks.Task.Delay(0);
                };
                imgPicture.GestureRecognizers.Add(tapGestureRecognizer);

                // Embedded-resource placeholder shown until a picture is chosen.
                imgPicture.Source = ImageSource.FromResource("ExplorerDx.Resources.Images.noimage.png");

                // Scanning stays disabled until OnTapped has run once.
                btnScan.IsEnabled = false;
            }
            catch (System.Exception ex)
            {
                lblError.Text = ex.Message;
                LogUtility.OutPutError(ex);
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                Common.SetAdBanner(bannerView);
                // Sized on each appearance, so the picture tracks the page width at that moment.
                SetLayout();
            }
            catch (System.Exception ex)
            {
                lblError.Text = ex.Message;
                LogUtility.OutPutError(ex);
            }
        }
        private void SetLayout()
        {
            // The side is 250 unless the page is wider than 250, then width minus 50. Width 400
            // gives 350, but width 260 gives 210, smaller than the default. A width not yet laid
            // out (negative) keeps 250.
            var size = 250;
            if (this.Width > 250)
            {
                size = (int)this.Width - 50;
            }
            imgPicture.HeightRequest = size;
            imgPicture.WidthRequest = size;

            btnScan.Margin = new Thickness(0, 0, 0, 0);
        }
        private void OnTapped(object sender, EventArgs e)
        {
            try
            {
                ((Image)sender).IsEnabled = false;
                lblError.IsVisible = false;
                lblError.Text = string.Empty;
                txtQrData.Text = string.Empty;

                // Set before the gallery opens; the page stays registered after this handler
                // returns.
                App.ResultPage = this;
                DependencyService.Get<IImageService>().ShowImageGallery();

                // Enabled once the gallery call returns, whether or not a picture was chosen.
                btnScan.IsEnabled = true;
            }
            catch (System.Exception ex)
            {
                lblError.Text = ex.Message;
                LogUtility.OutPutError("ReadQrFilePage.OnTapped:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                // The error label is shown only when the catch block wrote a message.
                if (string.IsNullOrEmpty(lblError.Text) == false) lblError.IsVisible = true;
                ((Image)sender).IsEnabled = true;
            }
        }
        async void OnScanClick(object sender, EventArgs e)
        {
            try
            {
                btnScan.IsEnabled = false;
                Common.Indicator.ShowIndicator();
                lblError.Text = string.Empty;

                byte[] bitmapData = null;

                // The check is on the exact type, so only a plain FileImageSource takes the file
                // path. Its file is shrunk to the picture's requested size before conversion; any
                // other source is streamed directly.
                if (imgPicture.Source.GetType() == typeof(FileImageSource))
                {
                    FileImageSource FIS = (FileImageSource)imgPicture.Source;
                    bitmapData = Models.Converter.ImgConverter.GetByteArrayFromStream(DependencyService.Get<IImageService>().GetShrinkedStream(FIS.File, (int)imgPicture.WidthRequest, (int)imgPicture.HeightRequest));
                }
                else
                {
                    bitmapData = Models.Converter.ImgConverter.GetByteArrayFromStream(Models.Converter.ImgConverter.GetStreamFromImageSource(imgPicture.Source));
                }

                // The decoder gets a copy of the bytes and an empty second argument.
                var result = DependencyService.Get<IZxingService>().GetDecodedValue(bitmapData.ToArray<byte>(), "");

                // A null or empty decode ends here after an alert; the finally block still
                // re-enables scanning and hides the indicator.
                if (string.IsNullOrEmpty(result) == true)
                {
                    await DisplayAlert(AppResources.ReadQrFilePageTitle, AppResources.CannotScanning, AppResources.OK);
                    return;
                }

                txtQrData.Text = result;

                //----------------------
                // ポップアップ表示
                //
                var buttonString = string.Empty;
                // The option buttons are chosen from the decoded text itself.
                var buttons = Controller.ZXingUtility.GetResultButton(result);

                // The returned caption is matched against the resource strings below. Cancel, OK
                // or dismissing the sheet matches none of them, so nothing further happens.
                buttonString = await DisplayActionSheet(AppResources.ReadQrPageResultTitle + ":" + Environment.NewLine + result, AppResources.Cancel, AppResources.OK, buttons.ToArray());

                //-------------------------
                // オプション
                //
                if (buttonString == AppResources.Copy)
                {
                    DependencyService.Get<IClipBoardService>().Copy(AppResources.ReadQrPagCopyKey, result);
                    await DisplayAlert(AppResources.ReadQrPageCopyTitle, "<<" + result + ">>" + Environment.NewLine + AppResources.ReadQrPageCopyMessage, AppResources.OK);
                }
                //------------------
                // ウェブ
                //
                else if (buttonString == AppResources.LaunchBrowser)
                {
                    var ss = result;
                    if (ss.ToLower().Contains("https://") == false && ss.ToLower().Contains("http://") == false)
                    {
                        ss = "http://" + ss;
                    }
                    var uri = new System.Uri(ss);
                    string title = null;
                    DependencyService.Get<IWebBrowserService>().Open(uri, title);
                }
                //------------------
                // アプリ
                //
                else if (buttonString == AppResources.LaunchApp)
                {
                    // The decoded text must already be an absolute URI; otherwise the constructor
                    // throws and the message lands in lblError.
                    var uri = new System.Uri(result);
                    DependencyService.Get<IApplicationService>().Start(uri);
                }
                //----------------
                // email
                //
                else if (buttonString == AppResources.LaunchMailer)
                {
                    var error = string.Empty;
                    var sTo = new string[] { result };

                    // The decoded text is the only recipient; the other fields are left empty or
                    // null.
                    DependencyService.Get<IMailService>().StartMailer("", "", sTo, null, null, "", ref error);
                }
                //--------------
                // 電話
                //
                else if (buttonString == AppResources.LaunchPhone)
                {
                    var title = string.Empty;
                    DependencyService.Get<IPhoneService>().Show(result, title);
                }
                //--------------
                // 共有
                //
                else if (buttonString == AppResources.Share)
                {
                    DependencyService.Get<ISharedService>().Show(AppResources.Share, result, null);
                }
            }
            catch (System.Exception ex)
            {
                lblError.Text = ex.Message;
                LogUtility.OutPutError(ex);
            }
            finally
            {
                // Runs on every exit, including the early return after a failed decode.
                btnScan.IsEnabled = true;
                Common.Indicator.HideIndicator();
            }
        }
    }
}
