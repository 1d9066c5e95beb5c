/*
 * GetQrImageStream encodes text as a UTF-8 QR code with a margin of 2 and medium error correction.
 * It copies ZXing's raw pixels into an Android bitmap and returns that bitmap as PNG in a memory
 * stream rewound to the start. GetDecodedValue turns image bytes into a bitmap through
 * ImageService and passes RGB24 bytes to ZXing's reader, with auto-rotation and TryHarder on. It
 * returns the decoded text, or an empty string when there is no bitmap or no result.
 */
using System;
using System.IO;
using Android.Graphics;
using ExplorerDx.Services;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.ZxingService))]
namespace ExplorerDx.Droid.Services
{
    /// <summary>
    /// QRコードの作成と読み取り
    /// </summary>
    public class ZxingService : IZxingService
    {
        /// <summary>
        /// QRコード画像(PNG)を作成する
        /// </summary>
        /// <param name="qrText">QRコードの内容</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <returns>PNG stream</returns>
        public Stream GetQrImageStream(string qrText, int width, int height)
        {
            var writer = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions
                {
                    Width = width,
                    Height = height,
                    Margin = 2,
                    CharacterSet = "UTF-8",
                    ErrorCorrection = ErrorCorrectionLevel.M,
                }
            };
            var pixelData = writer.Write(qrText);

            // The pixel data is BGRA, which read as little-endian ints is Android's ARGB.
            var pixels = new int[pixelData.Width * pixelData.Height];
            // Copies pixel count times 4 bytes, one int per pixel; for example, a 200×200 code
            // fills 40,000 ints from 160,000 bytes.
            Buffer.BlockCopy(pixelData.Pixels, 0, pixels, 0, pixels.Length * 4);

            var bitmap = Bitmap.CreateBitmap(pixelData.Width, pixelData.Height, Bitmap.Config.Argb8888);
            bitmap.SetPixels(pixels, 0, pixelData.Width, 0, 0, pixelData.Width, pixelData.Height);

            var stream = new MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            // The stream is rewound so the caller reads the PNG from its first byte; left at the
            // end, a read would return nothing.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// 画像のQRコード、バーコードを読み取る
        /// </summary>
        /// <param name="image">画像データ</param>
        /// <param name="encodeString">文字コード(空の時は自動判定)</param>
        /// <returns>読み取った内容(読み取れない時は空)</returns>
        public string GetDecodedValue(byte[] image, string encodeString)
        {
            var bitmap = ImageService.GetBitmap(image);
            if (bitmap == null)
            {
                return string.Empty;
            }

            var source = new RGBLuminanceSource(ImageService.GetRgbBytes(bitmap), bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.RGB24);
            var options = new DecodingOptions { TryHarder = true };
            // A null or empty encodeString leaves CharacterSet unset, so ZXing picks the encoding
            // itself.
            if (!string.IsNullOrEmpty(encodeString))
            {
                options.CharacterSet = encodeString;
            }

            var reader = new BarcodeReaderGeneric { AutoRotate = true, Options = options };
            var result = reader.Decode(source);

            return result?.Text ?? string.Empty;
        }
    }
}
