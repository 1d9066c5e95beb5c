/*
 * Opens the dialer with the trimmed number as a tel: URI, without placing the call. It does this
 * only when some app or service can handle the dial intent or the device has telephony. Failures,
 * including a null number, are logged.
 */
using System.Linq;
using Android.Content;
using Android.Telephony;
using ExplorerDx.Droid.Models;
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.PhoneService))]
namespace ExplorerDx.Droid.Services;

/// <summary>
/// 電話関連の機能を提供するクラス。
/// </summary>
public class PhoneService : IPhoneService
{
    /// <summary>
    /// 電話番号表示と発信。
    /// </summary>
    /// <param name="dialNumber">電話番号。</param>
    /// <param name="displayName">表示名。</param>
    public void Show(string dialNumber, string displayName)
    {
        try
        {
            var intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse($"tel:{dialNumber.Trim()}"));
            if (!IsIntentAvailable(intent)) return;

            intent.SetFlags(ActivityFlags.NewTask);
            Forms.Context.StartActivity(intent);
        }
        catch (System.Exception ex)
        {
            LogUtility.OutPutError(ex);
        }
    }

    /// <summary>
    /// 端末が電話可能かのチェック。
    /// </summary>
    /// <param name="intent">セッターのインスタンス。</param>
    /// <returns>true : 利用可能、false : 利用不可能</returns>
    private static bool IsIntentAvailable(Intent intent)
    {
        var context/*Context*/ = Forms.Context;
        var packageManager/*PackageManager*/ = context.PackageManager;
        // This returns true if any activity or service resolves the intent. Failing that, any
        // phone type other than None is accepted, so a device with a radio passes even when no
        // dialer is found.
        if (packageManager.QueryIntentServices(intent, 0).Union(packageManager.QueryIntentActivities(intent, 0)).Any()) return true;

        return TelephonyManager.FromContext(context).PhoneType != PhoneType.None;
    }
}
