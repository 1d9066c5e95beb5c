// Stand-in for the camera behind ZXingScannerView on Android. The device's camera is a picture
// file, named by the ZXING_CAMERA_FRAME environment variable: while the view scans and analyzes,
// each frame is that picture, decoded with ZXing.Net, and a code found is raised through the
// view's OnScanResult as the real renderer does.
using System;
using System.IO;
using System.Threading;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms;
using ZXing.Net.Mobile.Forms.Android;

[assembly: ExportRenderer(typeof(ZXingScannerView), typeof(ZXingScannerViewRenderer))]
namespace ZXing.Net.Mobile.Forms.Android
{
    public class ZXingScannerViewRenderer : ViewRenderer<ZXingScannerView, global::Android.Views.View>
    {
        public const string FrameVariable = "ZXING_CAMERA_FRAME";

        private Timer timer;

        public ZXingScannerViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ZXingScannerView> e)
        {
            base.OnElementChanged(e);
            timer?.Dispose();
            if (e.NewElement != null)
                timer = new Timer(_ => Frame(e.NewElement), null, 200, 200);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer?.Dispose();
            base.Dispose(disposing);
        }

        private static void Frame(ZXingScannerView view)
        {
            if (!view.IsScanning || !view.IsAnalyzing || !PermissionsHandler.CameraGranted)
                return;
            var path = Environment.GetEnvironmentVariable(FrameVariable);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return;
            var bitmap = global::Android.Graphics.BitmapFactory.DecodeFile(path, null);
            if (bitmap == null)
                return;
            var pixels = new int[bitmap.Width * bitmap.Height];
            bitmap.GetPixels(pixels, 0, bitmap.Width, 0, 0, bitmap.Width, bitmap.Height);
            var bytes = new byte[pixels.Length * 4];
            Buffer.BlockCopy(pixels, 0, bytes, 0, bytes.Length);
            var source = new RGBLuminanceSource(bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
            var result = new BarcodeReaderGeneric { AutoRotate = true, Options = { TryHarder = true } }.Decode(source);
            if (result != null)
                view.RaiseScanResult(result);
        }
    }
}
