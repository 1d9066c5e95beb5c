/*
 * Splits a culture string into language and locale codes at its first dash, after turning
 * underscores into dashes; "en_US" gives PlatformString "en-US", language "en" and locale "US".
 * With no dash, or a dash only at index 0, the whole string is the language code and the locale
 * code is empty.
 */
using System;

namespace ExplorerDx.Services
{
    /// <summary>
    /// A platform culture string ("gsw-CH") split into its language and locale codes.
    /// </summary>
    public class PlatformCulture
    {
        public PlatformCulture(string platformCultureString)
        {
            if (string.IsNullOrEmpty(platformCultureString))
            {
                throw new ArgumentException("Expected culture identifier", nameof(platformCultureString));
            }

            PlatformString = platformCultureString.Replace("_", "-");
            var dashIndex = PlatformString.IndexOf("-", StringComparison.Ordinal);
            if (dashIndex > 0)
            {
                LanguageCode = PlatformString.Substring(0, dashIndex);
                // Everything after the first dash stays together, so "zh-Hant-TW" gives the locale
                // "Hant-TW".
                LocaleCode = PlatformString.Substring(dashIndex + 1);
            }
            else
            {
                LanguageCode = PlatformString;
                LocaleCode = string.Empty;
            }
        }

        public string PlatformString { get; private set; }

        public string LanguageCode { get; private set; }

        public string LocaleCode { get; private set; }

        public override string ToString()
        {
            return PlatformString;
        }
    }
}
