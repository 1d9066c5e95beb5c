/*
 * Answers device questions for shared code: OS level, model, CPU architecture, screen brightness
 * and rotation, battery level, status and temperature, free and total storage, and the app's
 * battery-optimisation exemption. It can also keep the screen awake. Battery values come from the
 * sticky battery-changed broadcast. Storage totals add internal storage to a removable card path,
 * which is found by scanning mount tables and cached in _externalPath per instance. The wake lock
 * lives in a static field, so DisableSleep and EnableSleep pair up across instances.
 */
using Android.Content;
using Android.OS;
using ExplorerDx.Models;
using ExplorerDx.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Android.App;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.DeviceService))]
namespace ExplorerDx.Droid.Services
{
    public class DeviceService : IDeviceService
    {
        public bool IsUpperVersion(int major, int minor)
        {
            // Compares major with the device's API level; for example, major 23 on an API 29
            // device gives true.
            if ((int)Build.VERSION.SdkInt >= major)
            {
                return true;
            }
            return false;
        }

        public int GetOsVersion()
        {
            return (int)Build.VERSION.SdkInt;
        }

        public string GetDeviceVersion()
        {
            // Joins the API level with its BuildVersionCodes name, as in "29 Q". A level with no
            // name in the enum leaves just the number and a space.
            return ((int)Build.VERSION.SdkInt).ToString() + " " + Enum.GetName(typeof(BuildVersionCodes), Build.VERSION.SdkInt);
        }

        public string GetManufacturerName()
        {
            return Build.Manufacturer;
        }

        public string GetModelName()
        {
            return Build.Model;
        }

        public string GetModelNumber()
        {
            return string.Empty;
        }

        public bool HasNotchStyle
        {
            get
            {
                return false;
            }
        }

        public string GetCpuType()
        {
            // Reads the JVM's os.arch system property.
            return Java.Lang.JavaSystem.GetProperty("os.arch");
        }

        public void PlayVibrate()
        {
            var vibrator = (Vibrator)ExplorerDx.Droid.Models.Forms.Context.GetSystemService(Context.VibratorService);
            // The argument is the vibration length in milliseconds.
            vibrator.Vibrate(700);
        }

        public void SetScreenBrightness(float value)
        {
            // Negative values are raised to 0; values above 1 pass through unchanged.
            if (value < 0)
            {
                value = 0;
            }
            var window = Models.Forms.MainActivity.Window;
            var attributes = window.Attributes;
            attributes.ScreenBrightness = value;
            // The attributes are assigned back to the window because editing the returned object
            // alone does not apply the change.
            window.Attributes = attributes;
        }

        public float GetScreenBrightness()
        {
            Activity activity = ExplorerDx.Droid.Models.Forms.MainActivity;
            var attributes = new Android.Views.WindowManagerLayoutParams();
            var window = activity.Window;
            // Works on a copy, so the window's own attributes are left untouched.
            attributes.CopyFrom(window.Attributes);

            //画面の明るさ
            if (attributes.ScreenBrightness >= 0)
            {
                //ユーザーが設定した任意の輝度
                return attributes.ScreenBrightness;
            }

            //実行中のセッションのみユーザーが設定した輝度の場合、本体の輝度設定を使用
            var brightness = Android.Provider.Settings.System.GetString(
                activity.ContentResolver, Android.Provider.Settings.System.ScreenBrightness);
            // A negative window value means the window sets no override, so the system setting (0
            // to 255) is read instead. Empty or non-numeric text gives 0.
            if (string.IsNullOrEmpty(brightness))
            {
                return 0;
            }

            float value = 0;
            if (Single.TryParse(brightness, out value) == false)
            {
                return 0;
            }
            // Scales to the window's 0 to 1 range; for example, "128" gives 128 / 255 ≈ 0.50.
            return (float)value / 0xff;
        }

        /// <summary>
        /// Maps the display rotation to degrees. Any value outside the four cases leaves degree at
        /// 0.
        /// </summary>
        public static int GetRotation()
        {
            //方向
            var rotation = Models.Forms.MainActivity.WindowManager.DefaultDisplay.Rotation;

            //回転度を取得
            var degree = 0;
            switch (rotation)
            {
                case Android.Views.SurfaceOrientation.Rotation0:
                    degree = 0;//縦向き
                    break;
                case Android.Views.SurfaceOrientation.Rotation90:
                    degree = 90;//右回転90°
                    break;
                case Android.Views.SurfaceOrientation.Rotation180:
                    degree = 180;//右回転180°
                    break;
                case Android.Views.SurfaceOrientation.Rotation270:
                    degree = 270;//右回転
                    break;
            }
            return degree;
        }

        /// <summary>
        /// Fills a Point with the default display's width and height in pixels.
        /// </summary>
        public static Android.Graphics.Point GetScreenSize()
        {
            //ディスプレイ
            var display = Models.Forms.MainActivity.WindowManager.DefaultDisplay;

            //画面サイズ
            var size = new Android.Graphics.Point();
            display.GetSize(size);

            return size;
        }

        public void DisableSleep()
        {
            PowerManager pow = (PowerManager)ExplorerDx.Droid.Models.Forms.Context.GetSystemService(Android.Content.Context.PowerService);
            var context = ExplorerDx.Droid.Models.Forms.Context;
            var packageName = context.PackageManager.GetPackageInfo(context.PackageName, 0).PackageName;
            // A lock still held from an earlier call is released before the new one is taken, so
            // EnableSleep releases the only one held.
            if (_wakeLock != null)
            {
                _wakeLock.Release();
            }
            // A full wake lock keeps the screen on. It is tagged with the package name and held
            // until EnableSleep releases it.
            _wakeLock = pow.NewWakeLock(WakeLockFlags.Full, packageName);
            _wakeLock.Acquire();
        }

        /// <summary>
        /// Static, so one lock is shared by every DeviceService instance.
        /// </summary>
        private static PowerManager.WakeLock _wakeLock;

        public void EnableSleep()
        {
            if (_wakeLock != null)
            {
                _wakeLock.Release();
                // Cleared so that a second EnableSleep does nothing.
                _wakeLock = null;
            }
        }

        public int GetBatteryLevel()
        {
            var ifilter = new IntentFilter(Intent.ActionBatteryChanged);
            // Registering with a null receiver returns the last sticky battery-changed intent
            // without subscribing to later ones.
            Intent batteryStatus = Android.App.Application.Context.RegisterReceiver(null, ifilter);
            // Returns the raw level extra, or -1 when it is absent; it is not divided by the scale
            // extra.
            int level = batteryStatus.GetIntExtra(BatteryManager.ExtraLevel, -1);
            return level;
        }

        public ExplorerDx.Models.EnumeratedType.BatteryStatus BatteryStatus
        {
            get
            {
                var ifilter = new IntentFilter(Intent.ActionBatteryChanged);
                Intent batteryStatus = Android.App.Application.Context.RegisterReceiver(null, ifilter);

                // Platform status codes start at 1, so subtracting one shifts them to start at 0;
                // for example, 2 becomes 1. A missing extra gives -1.
                return (ExplorerDx.Models.EnumeratedType.BatteryStatus)(batteryStatus.GetIntExtra(BatteryManager.ExtraStatus, 0) - 1);
            }
        }

        public float GetTemperature()
        {
            var ifilter = new IntentFilter(Intent.ActionBatteryChanged);
            Intent batteryStatus = Android.App.Application.Context.RegisterReceiver(null, ifilter);
            // The extra is in tenths of a degree Celsius, so 315 gives 31.5. An absent extra gives
            // 0.
            return batteryStatus.GetIntExtra(BatteryManager.ExtraTemperature, 0) / 10f;
        }

        public bool IsIgnoringBatteryOptimizations()
        {
            try
            {
                // Below API 23 no check is made and the app counts as exempt.
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    var powerManager = (Android.OS.PowerManager)Models.Forms.MainActivity.GetSystemService(Context.PowerService);
                    if (!powerManager.IsIgnoringBatteryOptimizations(this.GetPackageName()))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Library.Utility.LogUtility.OutPutError(e);
                // Any failure counts as not exempt.
                return false;
            }
        }

        public void SetDozeWhiteList()
        {
            try
            {
                // Opens the system request screen only when the app is not already exempt. Below
                // API 23 nothing happens.
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    //doze mode時のホワイトリストに登録されているか確認
                    if (!this.IsIgnoringBatteryOptimizations())
                    {
                        //ホワイトリスト登録ダイアログ表示
                        var request = new Android.Content.Intent(Android.Provider.Settings.ActionRequestIgnoreBatteryOptimizations);
                        // The package: URI names this app as the one asking for the exemption.
                        request.SetData(Android.Net.Uri.Parse("package:" + this.GetPackageName()));
                        Models.Forms.MainActivity.StartActivity(request);
                    }
                }
            }
            catch (Exception e)
            {
                Library.Utility.LogUtility.OutPutError(e);
            }
        }

        //doze whitelist
        private string GetPackageName()
        {
            // Looks up the package through MainActivity rather than Forms.Context.
            Activity activity = Models.Forms.MainActivity;
            return activity.PackageManager.GetPackageInfo(activity.PackageName, 0).PackageName;
        }

        public void StartBackgroundService()
        {
        }

        /// <summary>
        /// Cache for GetExternalStoragePath. While it is empty, every call repeats the scan.
        /// </summary>
        private string _externalPath = string.Empty;

        public long GetAvailableStorageSize()
        {
            long size = 0;
            var externalPath = GetExternalStoragePath();
            string internalPath = GetInternalStoragePath();
            string rootPath = Android.OS.Environment.RootDirectory.AbsolutePath;
            // A card is counted only when a path was found. On API 28 and below its free space
            // comes from StatFs; on later levels it comes from Java File.FreeSpace.
            if (HasExternalStorage(externalPath))
            {
                if (Build.VERSION.SdkInt <= BuildVersionCodes.P)
                {
                    size += GetAvailableStorageSize(externalPath);
                }
                else
                {
                    size += new Java.IO.File(externalPath).FreeSpace;
                }
            }
            // Internal free space is added on every path; for example, 2 GB free on the card plus
            // 10 GB free internally gives 12 GB.
            if (Build.VERSION.SdkInt <= BuildVersionCodes.P)
            {
                size += GetAvailableStorageSize(internalPath);
            }
            else
            {
                size += Android.OS.Environment.ExternalStorageDirectory.FreeSpace;
            }

            return size;
        }

        public string GetExternalStoragePath()
        {
            //External storage
            if (!string.IsNullOrEmpty(_externalPath))
            {
                return _externalPath;
            }

            string externalPath = string.Empty;
            try
            {
                // On API 28 and below, vold.fstab is tried first. Its ext_sd line carries the
                // mount point right after the prefix, so "dev_mount ext_sd /mnt/sdcard2 auto ..."
                // yields "/mnt/sdcard2".
                if (Build.VERSION.SdkInt <= BuildVersionCodes.P && System.IO.File.Exists("/system/etc/vold.fstab"))
                {
                    externalPath = DependencyService.Get<IFileService>().ReadAllLines("/system/etc/vold.fstab")
                        .Where(r => r.StartsWith("dev_mount ext_sd "))
                        .FirstOrDefault();
                    if (!string.IsNullOrEmpty(externalPath))
                    {
                        externalPath = externalPath.Replace("dev_mount ext_sd ", "");
                        int pos = externalPath.IndexOf(" auto ");
                        // pos > 0 rejects a line where " auto " is missing (-1) or starts the
                        // remaining text (0).
                        if (pos > 0 && pos <= externalPath.Length - 1)
                        {
                            externalPath = externalPath.Substring(0, pos);
                            _externalPath = externalPath;// "/mnt/external_sd"
                            return _externalPath;
                        }
                    }
                }

                // Otherwise, the first /proc/mounts line containing /mnt/media_rw/ is used. The
                // text after that prefix up to the next space is the volume name, so "...
                // /mnt/media_rw/1234-ABCD vfat ..." gives "/storage/1234-ABCD".
                if (System.IO.File.Exists("/proc/mounts"))
                {
                    externalPath = DependencyService.Get<IFileService>().ReadAllLines("/proc/mounts")
                        .Where(r => r.Contains("/mnt/media_rw/"))
                        .FirstOrDefault();
                    if (!string.IsNullOrEmpty(externalPath))
                    {
                        externalPath = externalPath.Substring(externalPath.IndexOf("/mnt/media_rw/") + "/mnt/media_rw/".Length);
                        externalPath = externalPath.Substring(0, externalPath.IndexOf(" "));
                        _externalPath = "/storage/" + externalPath;// "/storage/external_sd"
                        return _externalPath;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged, and the cached value, possibly empty, is returned.
                Library.Utility.LogUtility.OutPutError(e);
            }
            return _externalPath;
        }

        //内部ストレージのパス
        public string GetInternalStoragePath()
        {
            // Returns Environment.ExternalStorageDirectory, the primary shared storage, which the
            // rest of this class treats as internal.
            return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
        }

        /// <summary>
        /// Computes free bytes at path as block size times available blocks; for example, 4096 ×
        /// 1,000,000 = 4,096,000,000. An empty path or any StatFs failure gives 0.
        /// </summary>
        private long GetAvailableStorageSize(string path)
        {
            long size = 0;
            try
            {
                //path
                //Internal Storage : /storage/emulated/0
                //External Storage : /storage/6CBA-2E18
                //External Storage : /mnt/external_sd
                if (!string.IsNullOrEmpty(path))
                {
                    Android.OS.StatFs stat = new Android.OS.StatFs(path);
                    long blockSize = 0;
                    long availBlocks = 0;
                    // The Long getters exist from API 18; older devices use the int versions.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2)
                    {
                        blockSize = stat.BlockSizeLong;
                        availBlocks = stat.AvailableBlocksLong;
                    }
                    else
                    {
                        blockSize = stat.BlockSize;
                        availBlocks = stat.AvailableBlocks;
                    }
                    size = blockSize * availBlocks;
                }
            }
            catch (Exception e)
            {
                Library.Utility.LogUtility.OutPutError(e);
            }

            return size;
        }

        /// <summary>
        /// Adds the card total to internal storage. On API 28 and below it also adds the StatFs
        /// totals of the system root, /mnt and /proc/thread-self/fd, and each failing path adds 0.
        /// </summary>
        public long GetTotalStorageSize()
        {
            long size = 0;
            var externalPath = GetExternalStoragePath();
            string internalPath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            string rootPath = Android.OS.Environment.RootDirectory.AbsolutePath;
            string rootPath2 = "/mnt";
            string cachePath = Android.OS.Environment.DownloadCacheDirectory.AbsolutePath;
            string selfPath = "/proc/thread-self/fd";
            if (HasExternalStorage(externalPath))
            {
                if (Build.VERSION.SdkInt <= BuildVersionCodes.P)
                {
                    size += GetTotalStorageSize(externalPath);
                }
                else
                {
                    size += new Java.IO.File(externalPath).TotalSpace;
                }
            }
            if (Build.VERSION.SdkInt <= BuildVersionCodes.P)
            {
                size += GetTotalStorageSize(internalPath);
                size += GetTotalStorageSize(rootPath);
                size += GetTotalStorageSize(rootPath2);
                size += GetTotalStorageSize(selfPath);
            }
            else
            {
                size += Android.OS.Environment.ExternalStorageDirectory.TotalSpace;
            }

            return size;
        }

        /// <summary>
        /// Works like the free-space helper but uses the total block count, so 4096-byte blocks ×
        /// 2,000,000 blocks gives 8,192,000,000. Failures give 0.
        /// </summary>
        private long GetTotalStorageSize(string path)
        {
            long size = 0;
            try
            {
                //path
                //Internal Storage : /storage/emulated/0
                //External Storage : /storage/6CBA-2E18
                if (!string.IsNullOrEmpty(path))
                {
                    Android.OS.StatFs stat = new Android.OS.StatFs(path);
                    long blockSize = 0;
                    long totalBlocks = 0;
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2)
                    {
                        blockSize = stat.BlockSizeLong;
                        totalBlocks = stat.BlockCountLong;
                    }
                    else
                    {
                        blockSize = stat.BlockSize;
                        totalBlocks = stat.BlockCount;
                    }
                    size = blockSize * totalBlocks;
                }
            }
            catch (Exception e)
            {
                Library.Utility.LogUtility.OutPutError(e);
            }
            return size;
        }

        /// <summary>
        /// Any non-empty path counts as a card; the path is not checked on disk.
        /// </summary>
        private bool HasExternalStorage(string externalPath)
        {
            if (string.IsNullOrEmpty(externalPath))
            {
                return false;
            }
            return true;
        }
    }
}
