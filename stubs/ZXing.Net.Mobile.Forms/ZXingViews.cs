// Stand-in for ZXing.Net.Mobile.Forms: the scanner view, its overlay and the barcode image view,
// with the members ExplorerDx uses. Encoding and decoding are ZXing.Net's own.
using System;
using Xamarin.Forms;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    /// <summary>Camera view that scans barcodes; results arrive through OnScanResult.</summary>
    public class ZXingScannerView : View
    {
        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get; set; }

        public bool IsAnalyzing { get; set; }

        public bool IsTorchOn { get; set; }

        /// <summary>The stand-in camera has no torch.</summary>
        public bool HasTorch => false;

        public void AutoFocus()
        {
        }

        /// <summary>Hands a decoded result to the listeners while the view is analyzing.</summary>
        public void RaiseScanResult(Result result)
        {
            if (IsScanning && IsAnalyzing)
                OnScanResult?.Invoke(result);
        }
    }

    /// <summary>Overlay above the scanner: two texts and a flash button.</summary>
    public class ZXingDefaultOverlay : Grid
    {
        public event EventHandler FlashButtonClicked;

        public string TopText { get; set; }

        public string BottomText { get; set; }

        public bool ShowFlashButton { get; set; }
    }

    /// <summary>Image of the barcode that encodes BarcodeValue.</summary>
    public class ZXingBarcodeImageView : Image
    {
        public BarcodeFormat BarcodeFormat { get; set; }

        public EncodingOptions BarcodeOptions { get; set; } = new EncodingOptions();

        public string BarcodeValue { get; set; }
    }
}
