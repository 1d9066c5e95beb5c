/*
 * Returns a ZXing image view that shows the given text as a QR code with the requested width and
 * height. The code uses UTF-8 text, medium error correction, a margin of 2 and a transparent
 * background, and the view fills its container.
 */
using ZXing;
using ZXing.Net.Mobile.Forms;
using ZXing.QrCode.Internal;
using Xamarin.Forms;

namespace ExplorerDx.Models
{
    public static class WriteQrCodeClass
    {
        public static ZXingBarcodeImageView GetQrImageView(string qrText, int width, int height)
        {
            var barcode = new ZXingBarcodeImageView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Clears existing hints so the Add calls below cannot fail on keys that are already
            // present.
            if (barcode.BarcodeOptions.Hints.Count != 0)
            {
                barcode.BarcodeOptions.Hints.Clear();
            }
            barcode.BarcodeFormat = BarcodeFormat.QR_CODE;
            barcode.BarcodeOptions.Height = height;
            barcode.BarcodeOptions.Width = width;
            barcode.BarcodeOptions.Margin = 2;
            barcode.BarcodeOptions.Hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            barcode.BarcodeOptions.Hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.M);
            barcode.BackgroundColor = Color.Transparent;
            barcode.BarcodeValue = qrText;
            return barcode;
        }
    }
}
