/*
 * Runs the QR features through their pages with real images. QrPicture renders a code with
 * ZXing.Net into a PNG, and Decode reads one back, so a generated code is checked by its content
 * rather than its pixels. Camera scans take their frame from the picture named in
 * ZXING_CAMERA_FRAME, which each camera test sets first and clears in finally. The continuous scan
 * tests change settings on the main thread before opening the page. The paid case holds a
 * subscription through PaidTests and undoes it with FreeAgain.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using ExplorerDx.Views;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using ZXing;
using static ExplorerDx.Tests.AppHost;
using AppResources = ExplorerDx.Resources.AppResources;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// The QR jobs: generate and save, read from a picture, camera scan, continuous scan to CSV.
    /// </summary>
    public class QrTests
    {
        /// <summary>A PNG picture of a QR code, made with ZXing.Net.</summary>
        private static string QrPicture(string text, string name)
        {
            // Write returns raw pixels, not an image file: 300 by 300 with a margin of 2.
            var data = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE, Options = { Width = 300, Height = 300, Margin = 2 } }.Write(text);
            // Bgra8888 matches the four-byte pixel layout of the written data, so the copy below
            // fits byte for byte.
            var bitmap = new SKBitmap(new SKImageInfo(data.Width, data.Height, SKColorType.Bgra8888));
            // The pixel bytes go straight into the bitmap's memory; both lengths are width times
            // height times four.
            System.Runtime.InteropServices.Marshal.Copy(data.Pixels, 0, bitmap.GetPixels(), data.Pixels.Length);
            // The pictures folder under Root is created if missing, and the file is named after
            // the given name.
            var path = Path.Combine(Directory.CreateDirectory(Path.Combine(Root, "pictures")).FullName, name + ".png");
            File.WriteAllBytes(path, bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
            return path;
        }

        /// <summary>The text of the QR code in a picture, read with ZXing.Net.</summary>
        private static string Decode(byte[] png)
        {
            // Copying to Bgra8888 makes the bytes match the BGRA32 format given to
            // RGBLuminanceSource, whatever colour type the PNG decoded to.
            var bitmap = SKBitmap.Decode(png).Copy(SKColorType.Bgra8888);
            var source = new RGBLuminanceSource(bitmap.Bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
            // ?.Text yields null when no code is found, so a failed decode shows up as an unequal
            // assert, not an exception.
            return new BarcodeReaderGeneric().Decode(source)?.Text;
        }

        /// <summary>
        /// Picks the first item in the master page's menu whose TargetType is the given page type
        /// and selects it on the UI thread.
        /// </summary>
        private static void OpenFromMenu(Type page) => OnMain(() =>
        {
            var menu = ((MenuPage)((StartPage)Xamarin.Forms.Application.Current.MainPage).Master).Menu;
            menu.SelectedItem = menu.ItemsSource.Cast<Views.MenuItem>().First(m => m.TargetType == page);
        });

        [Fact]
        public void Write_ShowsTheCode_SavesItInDcim_AndOpensTheFolder()
        {
            Start();
            Click(WaitFor(() => CurrentPage as MainPage), "btnWriteQr");
            var page = WaitFor(() => CurrentPage as WriteQrPage);

            // With the text box still empty, the page only alerts WriteQrPageAlertMessage1.
            Click(page, "btnWrite");
            Assert.Equal(OnMain(() => AppResources.WriteQrPageAlertMessage1), AnswerAlert().Message);

            OnMain(() => page.FindByName<Entry>("txtQrData").Text = "https://example.com/qr");
            Click(page, "btnWrite");
            // The image is polled until it holds a stream source, which appears once the code is
            // generated.
            var source = WaitFor(() => page.FindByName<Image>("imgQrCode").Source as StreamImageSource);
            // GetStreamAsync is started on the UI thread and its Result is then waited for here.
            var stream = OnMain(() => ((IStreamImageSource)source).GetStreamAsync()).Result;
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                Assert.Equal("https://example.com/qr", Decode(memory.ToArray()));
            }

            // The broadcast count is taken so Skip picks out only the save's broadcast.
            var broadcasts = SystemUi.Broadcasts.Count;
            Toolbar(page, OnMain(() => AppResources.WriteQrPageSaveImageText));
            var saved = AnswerAlert();
            Assert.StartsWith(OnMain(() => AppResources.WriteQrPageAlertMessage4), saved.Message);
            // The saved path is the last line of the alert message: the message is split on '\n'
            // and the final line is trimmed.
            var path = saved.Message.Split('\n').Last().Trim();
            Assert.Equal(Path.Combine(ExternalStorage, "DCIM"), Path.GetDirectoryName(path));
            Assert.StartsWith("QrImageFile", Path.GetFileName(path));
            Assert.Equal("https://example.com/qr", Decode(File.ReadAllBytes(path)));
            // Exactly one media scan broadcast follows the save.
            Assert.Equal(Android.Content.Intent.ActionMediaScannerScanFile, SystemUi.Broadcasts.Skip(broadcasts).Single().Action);

            Toolbar(page, OnMain(() => AppResources.WriteQrPageOpenFolderText));
            var folder = WaitFor(() => CurrentPage as LocalListPage);
            // The folder page opens on DCIM, and the saved file must appear in its FileList.
            WaitFor(() => folder.FileList.Any(f => f.Path == path));
        }

        [Fact]
        public void ReadFromAPicture_PickedInTheGallery_ScansIt()
        {
            var picture = QrPicture("hello from a picture", "picked");
            Start();
            Click(WaitFor(() => CurrentPage as MainPage), "btnReadQrFile");
            var page = WaitFor(() => CurrentPage as ReadQrFilePage);
            var image = page.FindByName<Image>("imgPicture");
            // The intent count is taken so the gallery request is the first intent after it.
            var asked = SystemUi.StartedIntents.Count;

            // Tapping the picture opens the gallery, which gives back the picked file.
            OnMain(() => ((TapGestureRecognizer)image.GestureRecognizers[0]).SendTapped(image));
            var request = WaitFor(() => SystemUi.StartedIntents.Skip(asked).FirstOrDefault());
            Assert.Equal(Android.Content.Intent.ActionChooser, request.Intent.Action);
            // Answer plays the gallery's result: Ok, with a file URI of the picture.
            request.Answer(Android.App.Result.Ok, new Android.Content.Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(picture))));
            // The picked picture becomes the image's file source before the scan is tried.
            WaitFor(() => image.Source is FileImageSource file && file.File == picture);

            Click(page, "btnScan");
            // A found code opens an action sheet whose title contains the text, and the text is
            // also put into txtQrData.
            var sheet = WaitFor(() => PlatformDialogs.Pending.OfType<ActionSheetArguments>().FirstOrDefault());
            Assert.Contains("hello from a picture", sheet.Title);
            Assert.Equal("hello from a picture", OnMain(() => page.FindByName<Entry>("txtQrData").Text));
            // Cancel closes the sheet so the next scan starts with none pending.
            sheet.SetResult(AppResources.Cancel);

            // A picture with no code.
            var blank = Path.Combine(Root, "pictures", "blank.png");
            // A blank 200 by 200 bitmap is saved, and SetPickupImageSource sets it without the
            // gallery round trip.
            File.WriteAllBytes(blank, new SKBitmap(200, 200).Encode(SKEncodedImageFormat.Png, 100).ToArray());
            OnMain(() => App.SetPickupImageSource(blank));
            Click(page, "btnScan");
            Assert.Equal(OnMain(() => AppResources.CannotScanning), AnswerAlert().Message);
        }

        [Theory]
        [InlineData("www.example.com", "LaunchBrowser", "android.intent.action.VIEW", "http://www.example.com/")]
        [InlineData("+81 90 1234 5678", "LaunchPhone", "android.intent.action.DIAL", "tel:")]
        [InlineData("someone@example.com", "LaunchMailer", "android.intent.action.SEND", null)]
        public void CameraScan_OffersTheActionsOfTheText(string text, string action, string intentAction, string data)
        {
            // The camera reads this picture, so each case scans its own text.
            Environment.SetEnvironmentVariable("ZXING_CAMERA_FRAME", QrPicture(text, "camera"));
            try
            {
                Start();
                Click(WaitFor(() => CurrentPage as MainPage), "btnReadQr");
                var sheet = WaitFor(() => PlatformDialogs.Pending.OfType<ActionSheetArguments>().FirstOrDefault());
                Assert.Contains(text, sheet.Title);
                // Copy is the first button for every kind of text.
                Assert.Equal(OnMain(() => AppResources.Copy), sheet.Buttons.First());
                var sent = SystemUi.StartedIntents.Count;

                // InlineData can only carry the resource's name, so the button text is read by
                // reflection from the static non-public property of that name.
                sheet.SetResult((string)typeof(AppResources).GetProperty(action, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null));
                var intent = WaitFor(() => SystemUi.StartedIntents.Skip(sent).FirstOrDefault()).Intent;
                Assert.Equal(intentAction, intent.Action);
                if (data != null)
                    Assert.StartsWith(data, intent.Data.ToString());
                else
                    Assert.Null(intent.Data);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZXING_CAMERA_FRAME", null);
            }
        }

        [Fact]
        public void CameraScan_Copy_PutsTheTextOnTheClipboard()
        {
            Environment.SetEnvironmentVariable("ZXING_CAMERA_FRAME", QrPicture("copy me", "camera"));
            try
            {
                Start();
                Click(WaitFor(() => CurrentPage as MainPage), "btnReadQr");
                WaitFor(() => PlatformDialogs.Pending.OfType<ActionSheetArguments>().FirstOrDefault()).SetResult(OnMain(() => AppResources.Copy));
                AnswerAlert();
                // The text is read back from the system clipboard service.
                var clipboard = (Android.Content.ClipboardManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ClipboardService);
                Assert.Equal("copy me", clipboard.PrimaryClip.GetItemAt(0).Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZXING_CAMERA_FRAME", null);
            }
        }

        [Fact]
        public void ContinuousScan_WritesEachCodeToTheCsv_UntilTheFreeLimit()
        {
            Environment.SetEnvironmentVariable("ZXING_CAMERA_FRAME", QrPicture("code-1", "camera"));
            try
            {
                Start();
                OnMain(() =>
                {
                    // An empty CSV name makes the page ask for one. A 100 ms interval keeps scans
                    // quick, and shift_jis is the encoding the file is read back with.
                    App.Settings.SaveQrCsvFileName = "";
                    App.Settings.IntervalOnScan = 100;
                    App.Settings.EncodeString = "shift_jis";
                });
                Click(WaitFor(() => CurrentPage as MainPage), "btnReadQr2");
                var page = WaitFor(() => CurrentPage as ReadQrPage2);

                // The CSV's name is asked first and, ticked, kept as the default.
                var prompt = WaitFor(() => SystemUi.Dialogs.FirstOrDefault());
                // The prompt's view holds a checkbox as its second child; ticking it should keep
                // the name as the default, which SaveQrCsvFileName confirms.
                var box = (Android.Widget.CheckBox)((Android.Views.ViewGroup)prompt.View).Children[1];
                OnMain(() => box.Checked = true);
                AnswerPrompt("scans");
                WaitFor(() => App.Settings.SaveQrCsvFileName == "scans");

                // Free mode ends the page after the fifth code and opens the folder.
                var limit = AnswerAlert();
                Assert.Equal(OnMain(() => AppResources.ReadQrPage2LimitTitle), limit.Title);
                WaitFor(() => CurrentPage as LocalListPage);
                // The CSV is found by its name prefix in Documents. The same frame is read five
                // times, each as its own line.
                var csv = Directory.GetFiles(Path.Combine(ExternalStorage, "Documents"), "scans*.csv").Single();
                var lines = File.ReadAllLines(csv, Encoding.GetEncoding("shift_jis"));
                Assert.Equal(5, lines.Length);
                Assert.All(lines, l => Assert.Equal("code-1", l));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZXING_CAMERA_FRAME", null);
            }
        }
    

        [Fact]
        public void ContinuousScan_Paid_RefusesARepeatWithinTheIgnoreWindow()
        {
            Environment.SetEnvironmentVariable("ZXING_CAMERA_FRAME", QrPicture("code-paid", "camera"));
            // A held subscription lifts the free limit of five, so only the ignore window stops
            // repeats.
            PaidTests.HoldSubscription();
            try
            {
                Start();
                WaitFor(() => App.Settings.IsCancellationOfRestriction);
                OnMain(() =>
                {
                    App.Settings.SaveQrCsvFileName = "paidscans";
                    App.Settings.IntervalOnScan = 100;
                    // IgnoreTimeOnScan of 600 keeps a repeat of the same code refused for the rest
                    // of the test, while scans arrive every 100 ms.
                    App.Settings.IgnoreTimeOnScan = 600;
                    App.Settings.HideConfirmDialog = true;
                    App.Settings.EncodeString = "utf-8";
                });
                // Old paidscans files are removed so Single and the one-line check see only this
                // run's CSV.
                foreach (var old in Directory.GetFiles(Directory.CreateDirectory(Path.Combine(ExternalStorage, "Documents")).FullName, "paidscans*.csv"))
                    File.Delete(old);
                Click(WaitFor(() => CurrentPage as MainPage), "btnReadQr2");
                var page = WaitFor(() => CurrentPage as ReadQrPage2);

                // The same code again and again: written once, then refused through the history.
                var shown = WaitFor(() => Texts(page).FirstOrDefault(t => t == "* code-paid"));
                var csv = Directory.GetFiles(Path.Combine(ExternalStorage, "Documents"), "paidscans*.csv").Single();
                // Only one line is written although the camera keeps returning the same code.
                Assert.Equal(new[] { "code-paid" }, File.ReadAllLines(csv));
                // The page also shows a count of 1.
                Assert.Contains("1", Texts(page));
                // The history is in the app's files folder of this fresh phone, where the window
                // started empty.
                var files = Path.Combine(Root, "data", "data", Android.App.Application.Context.PackageName, "files");
                // The history database must exist in the app's files folder.
                Assert.True(File.Exists(Path.Combine(files, Models.Common.DatabaseName)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZXING_CAMERA_FRAME", null);
                // The ignore window is reset before FreeAgain so later scan tests accept repeats.
                OnMain(() => App.Settings.IgnoreTimeOnScan = 0);
                PaidTests.FreeAgain();
            }
        }
    }
}
