/*
 * Requests and checks Android runtime permissions through Forms.Context and Forms.MainActivity.
 * RequestAllPermission asks in one request for the storage, camera, flashlight and vibrate
 * permissions when any is missing. It then sends the user to the all-files-access settings screen
 * on Android 11 and later, unless that access is already held. Each Allowed method checks one
 * permission and reports true below API 23. Request results come back to the activity under the
 * RequestCode constants, not to this class.
 */
using System;
using Android;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Telephony;
using ExplorerDx.Droid.Models;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models.ConstantValues;
using ExplorerDx.Services;
using File = Java.IO.File;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.PermissionService))]
namespace ExplorerDx.Droid.Services;

/// <summary>
/// 権限関連を処理するクラス。
/// </summary>
public class PermissionService : IPermissionService
{
    /// <summary>
    /// 全パーミッションのリクエスト。
    /// </summary>
    public void RequestAllPermission()
    {
        try
        {
            // Android 6.0 以前は無視する
            if ((int)Build.VERSION.SdkInt < 23) return;

            string[] permissions = [
                Manifest.Permission.ReadExternalStorage,
                Manifest.Permission.WriteExternalStorage,
                Manifest.Permission.ManageExternalStorage,
                Manifest.Permission.Camera,
                Manifest.Permission.Flashlight,
                Manifest.Permission.Vibrate,
            ];
            // RequestPermissions casts Forms.Context to an Activity to show the dialog, so the
            // context must be one. The all-files request follows without waiting for that result.
            RequestPermissions(permissions);
            RequestAllFilesAccessPermission();
        }
        catch (Exception ex)
        {
            LogUtility.OutPutError(ex);
        }
    }

    /// <summary>
    /// Uriへのパーミッションのリクエスト。
    /// </summary>
    /// <param name="uri">パーミッションを有効にしたい Uri。</param>
    public static void RequestUriPermission(Android.Net.Uri uri)
    {
        try
        {
            // Android 6.0 以前は無視する
            if ((int)Build.VERSION.SdkInt < 23) return;

            // Only the read and write grant flags are taken; the activity's launch intent is left
            // as it is. Failures are logged, not thrown.
            var activity = Forms.MainActivity;
            var flags = ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission;
            // TakePersistableUriPermission throws when the URI offers no persistable grant, and
            // that exception ends in the log.
            activity.ContentResolver.TakePersistableUriPermission(uri, flags);
        }
        catch (Exception ex)
        {
            LogUtility.OutPutError(ex);
        }
    }

    /// <summary>
    /// パーミッションのリクエスト。
    /// </summary>
    /// <param name="permissions">リクエストするパーミッションの配列。</param>
    void RequestPermissions(string[] permissions)
    {
        var context = Forms.Context;
        foreach (var permission in permissions)
        {
            // The loop stops at the first permission not granted and then requests the full array
            // once, so each call makes at most one request.
            if (context.CheckSelfPermission(permission) != Permission.Granted)
            {
                ((Android.App.Activity)context).RequestPermissions(permissions, RequestCode.Permission);
                return;
            }
        }
    }

    /// <summary>
    /// スコープストレージ rejected か
    /// </summary>
    public bool IsDeniedScopedStorage
    {
        // This is true below API 30 or when IsExternalStorageManager already reports the grant.
        // RequestAllFilesAccessPermission returns early in both cases.
        get => (int)Build.VERSION.SdkInt < 30 || Android.OS.Environment.IsExternalStorageManager;
    }

    /// <summary>
    /// すべてのファイルへのアクセスパーミッションのリクエスト
    /// </summary>
    public void RequestAllFilesAccessPermission()
    {
        try
        {
            // スコープストレージが rejected であるかを確認 (Android11 以上で有効)
            if (IsDeniedScopedStorage) return;

            var activity = Forms.MainActivity;

            // Android 11 以上の場合、手動でファイルアクセス権を付与する必要がある
            try
            {
                // If reading the package name or starting this intent throws, the catch opens the
                // general all-files settings screen with no package attached.
                var packageName = activity.PackageManager.GetPackageInfo(activity.PackageName, 0).PackageName;
                var intent = new Intent("android.settings.MANAGE_ALL_FILES_ACCESS_PERMISSION");
                intent.AddCategory(Intent.CategoryDefault);
                intent.SetData(Android.Net.Uri.Parse("package:" + packageName)); // アプリケーションパッケージが指定されていないと、ファイラー選択ダイアログ表示になる
                // The result returns to the activity under RequestCode.AllFilePermission.
                activity.StartActivityForResult(intent, RequestCode.AllFilePermission);
            }
            catch (System.Exception)
            {
                // フォールバック直接アクセス
                var intent = new Intent();
                intent.SetAction("android.settings.MANAGE_ALL_FILES_ACCESS_PERMISSION");
                activity.StartActivityForResult(intent, RequestCode.AllFilePermission);
            }
        }
        catch (Exception ex)
        {
            LogUtility.OutPutError(ex);
        }
    }

    /// <summary>
    /// 場所情報へのアクセスパーミッションの確認。
    /// </summary>
    /// <returns>true : Allowed、false : Rejected</returns>
    public bool AllowedLocationPermission()
    {
        // This check and the ones below treat API levels under 23 as granted; otherwise they
        // compare CheckSelfPermission with Granted.
        if ((int)Build.VERSION.SdkInt < 23) return true;

        return Forms.Context.CheckSelfPermission(Manifest.Permission.AccessFineLocation) == Permission.Granted;
    }

    /// <summary>
    /// 電話へのアクセスパーミッションの確認。
    /// </summary>
    /// <returns>true : Allowed、false : Rejected</returns>
    public bool AllowedPhonePermission()
    {
        if ((int)Build.VERSION.SdkInt < 23) return true;

        return Forms.Context.CheckSelfPermission(Manifest.Permission.CallPhone) == Permission.Granted;
    }

    /// <summary>
    /// 連絡先へのアクセスパーミッションの確認。
    /// </summary>
    /// <returns>true : Allowed、false : Rejected</returns>
    public bool AllowedReadContactPermission()
    {
        if ((int)Build.VERSION.SdkInt < 23) return true;

        return Forms.Context.CheckSelfPermission(Manifest.Permission.ReadContacts) == Permission.Granted;
    }

    /// <summary>
    /// カレンダーへのアクセスパーミッションの確認。
    /// </summary>
    /// <returns>true : Allowed、false : Rejected</returns>
    public bool AllowedReadCalendarsPermission()
    {
        if ((int)Build.VERSION.SdkInt < 23) return true;

        return Forms.Context.CheckSelfPermission(Manifest.Permission.ReadCalendar) == Permission.Granted;
    }

    /// <summary>
    /// カメラへのアクセスパーミッションの確認。
    /// </summary>
    /// <returns>true : Allowed、false : Rejected</returns>
    public bool AllowedCameraPermission()
    {
        if ((int)Build.VERSION.SdkInt < 23) return true;

        return Forms.Context.CheckSelfPermission(Manifest.Permission.Camera) == Permission.Granted;
    }

    /// <summary>
    /// ストレージへのアクセスパーミッションの確認。
    /// </summary>
    /// <returns>true : Allowed、false : Rejected</returns>
    public bool AllowedReadPhotoLibraryPermission()
    {
        if ((int)Build.VERSION.SdkInt < 23) return true;

        // Photo-library access is judged by the read-external-storage permission.
        return Forms.Context.CheckSelfPermission(Manifest.Permission.ReadExternalStorage) == Permission.Granted;
    }
}
