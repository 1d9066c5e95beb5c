using System.Linq;
using System.Text.RegularExpressions;

namespace SharedLibrary.Utility
{
    /// <summary>
    /// Regex utility: sorts a text into url, url scheme, mail address and phone number.
    /// </summary>
    public static class RegexUtility
    {
        // http(s) is optional, so "www.example.com/path" is a url too; the last label of the host
        // is letters only.
        private static readonly Regex UrlRegex = new Regex(@"^(https?://)?([\w-]+\.)+[a-zA-Z]{2,}(:\d+)?(/\S*)?$", RegexOptions.IgnoreCase);
        private static readonly Regex UrlSchemeRegex = new Regex(@"^[a-zA-Z][a-zA-Z0-9+.-]*:\S+$");
        private static readonly Regex MailAddressRegex = new Regex(@"^[\w.+-]+@([\w-]+\.)+[\w-]+$");
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?[\d\-() ]+$");

        /// <summary>
        /// Whether the text is a web url.
        /// </summary>
        public static bool IsUrl(string text)
        {
            return !string.IsNullOrEmpty(text) && UrlRegex.IsMatch(text.Trim());
        }

        /// <summary>
        /// Whether the text is a url with a scheme of its own (an app link).
        /// </summary>
        public static bool IsUrlScheme(string text)
        {
            return !string.IsNullOrEmpty(text) && UrlSchemeRegex.IsMatch(text.Trim());
        }

        /// <summary>
        /// Whether the text is a mail address.
        /// </summary>
        public static bool IsMailAddress(string text)
        {
            return !string.IsNullOrEmpty(text) && MailAddressRegex.IsMatch(text.Trim());
        }

        /// <summary>
        /// Whether the text is a phone number: 7 to 15 digits with optional +, hyphens, spaces and
        /// brackets.
        /// </summary>
        public static bool IsPhoneNumber(string text)
        {
            if (string.IsNullOrEmpty(text) || !PhoneNumberRegex.IsMatch(text.Trim()))
                return false;

            var digits = text.Count(char.IsDigit);
            return digits >= 7 && digits <= 15;
        }
    }
}
