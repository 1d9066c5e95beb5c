using ExplorerDx.Library.Globalization;
using ExplorerDx.Services;
using Locale = Java.Util.Locale;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.LocalizeService))]
namespace ExplorerDx.Droid.Services;

/// <summary>
/// Maps the device locale to a CultureInfo. It tries the adjusted full name, then the language
/// alone, then "en".
/// </summary>
public class LocalizeService : ILocalizeService
{
    public void SetLocale(System.Globalization.CultureInfo ci)
    {
        // Sets both the formatting culture and the resource culture, for the calling thread only.
        System.Threading.Thread.CurrentThread.CurrentCulture = ci;
        System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
    }

    public System.Globalization.CultureInfo GetCurrentCultureInfo()
    {
        var netLanguage = "en";
        var androidLocale = Locale.Default; // リージョンを含むロケール

        // Java writes locales with underscores, so "en_US" becomes "en-US" here.
        netLanguage = AndroidToDotnetLanguage(androidLocale.ToString().Replace("_", "-"));

        System.Globalization.CultureInfo ci = null;

        try
        {
            // Java は言語コードが正しくないため、 .Net に持っていくと正しい CultureInfo が取れないことがある (例: "ms-BN" (マレー語))
            // その場合は言語コードだけ取り出して CultureInfo を取る
            ci = new System.Globalization.CultureInfo(netLanguage);
        }
        catch (System.Globalization.CultureNotFoundException)
        {
            try
            {
                // Only the language part is retried here, and gsw with any region maps to de-CH.
                ci = new System.Globalization.CultureInfo(ToDotnetFallbackLanguage(new PlatformCulture(netLanguage)));
            }
            catch (System.Globalization.CultureNotFoundException)
            {
                // 最終的なフォールバックとして en を使う
                ci = new System.Globalization.CultureInfo("en");
            }
        }

        return ci;
    }

    /// <summary>
    /// Android の言語コードを .Net の形式に変換します。
    /// </summary>
    /// <remarks>
    /// en-US はそのまま、in-ID → id-ID などのように変換します。
    /// </remarks>
    /// <param name="androidLanguage"></param>
    /// <returns></returns>
    string AndroidToDotnetLanguage(string androidLanguage)
    {
        // Names not listed below are returned as given.
        var netLanguage = androidLanguage;
        switch (androidLanguage)
        {
            case "ms-BN":       // "Malaysian"「マレー語 (ブルネイ)」
            case "ms-MY":       // "Malaysian (Malaysia)"「マレー語 (マレーシア)」
            case "ms-SG":       // "Malaysian (Singapore)"「マレー語 (シンガポール)」
                netLanguage = "ms";
                break;
            case "in-ID":       // "Indonesian"「インドネシア語」
                netLanguage = "id-ID"; // Java は in になるが、 .Net は id なので修正
                break;
            case "gsw-CH":      // "Swiss German"「スイスドイツ語」
                netLanguage = "de-CH"; // "German (Switzerland)" de-CH
                break;
            // Java appends the script after "#", so "zh_TW_#Hant" becomes "zh-TW-#Hant" and maps
            // to "zh-Hant". A zh name with no script, such as "zh-CN", passes through unchanged.
            case string zh when zh.StartsWith("zh-"):   // zh 系の地域はスクリプトバージョンを使う
                if (androidLanguage.Contains("Hant"))
                {
                    netLanguage = "zh-Hant";
                }
                else if (androidLanguage.Contains("Hans"))
                {
                    netLanguage = "zh-Hans";
                }
                break;
        }

        return netLanguage;
    }

    /// <summary>
    /// Android で取得したカルチャ情報のうち、
    /// 言語コードを .Net の CultureInfo で指定できる文字列に変換する。
    /// </summary>
    /// <remarks>
    /// 一部の言語は別の言語コードを指定する。
    /// 例：gsw → de-CH（スイスドイツ語→ドイツ語（スイス））
    /// </remarks>
    /// <param name="platCulture">カルチャ情報</param>
    /// <returns>.Netのカルチャ名</returns>
    string ToDotnetFallbackLanguage(PlatformCulture platCulture)
    {
        var netLanguage = platCulture.LanguageCode;

        if (platCulture.LanguageCode == "gsw")
        {
            // GSW（スイスドイツ語）は .Net で対応するカルチャがないため、ドイツ語（スイス）を使用する
            // https://docs.microsoft.com/ja-jp/globalization/locale/other-locale-names#gsw
            netLanguage = "de-CH"; // "German (Switzerland)" de-CH
        }
        return netLanguage;
    }

}
