/*
 * Checks SharedLibrary's utilities against sample inputs: how RegexUtility sorts scanned text into
 * URL, scheme, mail or phone, how TextUtility.CountOf counts occurrences, how MimeTypeUtility maps
 * extensions and how SerializeManager reads JSON into a typed object. No test shares state with
 * another.
 */
using SharedLibrary.Utility;
using Xunit;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// The 005 rules that the QR actions, the host page's IP check and the listing's icons rest on.
    /// </summary>
    public class SharedLibraryTests
    {
        [Theory]
        [InlineData("https://example.com/a?b=1", true, false, false, false)]
        [InlineData("www.example.com", true, false, false, false)]
        [InlineData("myapp://open/item", false, true, false, false)]
        [InlineData("user.name@example.co.jp", false, false, true, false)]
        [InlineData("+81 90-1234-5678", false, false, false, true)]
        [InlineData("hello world", false, false, false, false)]
        [InlineData("12-34", false, false, false, false)]
        public void RegexUtility_SortsScannedTexts(string text, bool url, bool scheme, bool mail, bool phone)
        {
            Assert.Equal(url, RegexUtility.IsUrl(text));
            // The scheme check runs only for texts that are not URLs, so the URL rows say nothing
            // about IsUrlScheme on an http link.
            if (!url)
                Assert.Equal(scheme, RegexUtility.IsUrlScheme(text));
            Assert.Equal(mail, RegexUtility.IsMailAddress(text));
            Assert.Equal(phone, RegexUtility.IsPhoneNumber(text));
        }

        /// <summary>
        /// The "aaaa" row with "aa" expects 2, not 3, so matches must not overlap; empty text
        /// yields 0.
        /// </summary>
        [Theory]
        [InlineData("192.168.0.1", ".", 3)]
        [InlineData("192.168.0", ".", 2)]
        [InlineData("aaaa", "aa", 2)]
        [InlineData("", ".", 0)]
        public void TextUtility_CountOf_CountsWithoutOverlap(string text, string value, int count)
        {
            Assert.Equal(count, TextUtility.CountOf(text, value));
        }

        /// <summary>
        /// Both ".png" and an uppercase "JPG" without a dot map to their types, and unknown or
        /// empty extensions fall back to application/octet-stream.
        /// </summary>
        [Theory]
        [InlineData(".png", "image/png")]
        [InlineData("JPG", "image/jpeg")]
        [InlineData(".txt", "text/plain")]
        [InlineData(".nosuchext", "application/octet-stream")]
        [InlineData("", "application/octet-stream")]
        public void MimeTypeUtility_AnswersFromTheExtensionTable(string extension, string mime)
        {
            Assert.Equal(mime, MimeTypeUtility.GetMimeType(extension));
        }

        private class PurchaseData
        {
            public string ProductId { get; set; }
            public long PurchaseTime { get; set; }
            public int PurchaseState { get; set; }
        }

        [Fact]
        public void SerializeManager_ReadsPlayPurchaseJson()
        {
            // The JSON keys are camelCase while the properties are PascalCase, and the unknown
            // "extra" key must not stop the read.
            var obj = SerializeManager.GetObjectFromJson<PurchaseData>("{\"productId\":\"explorerdx_paid_version\",\"purchaseTime\":1700000000000,\"purchaseState\":0,\"extra\":true}");

            Assert.Equal("explorerdx_paid_version", obj.ProductId);
            Assert.Equal(1700000000000L, obj.PurchaseTime);
            Assert.Equal(0, obj.PurchaseState);
        }
    }
}
