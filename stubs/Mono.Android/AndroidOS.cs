// Stand-in for Android.OS (storage folders on this machine, a device build), Android.Net,
// Android.Util, Android.Text, Android.Webkit, Android.Database, Android.Provider,
// Android.Telephony and Android.Media.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Android.Content;
using Android.Runtime;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public class PersistableBundle : Java.Lang.Object
    {
    }

    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
    }

    public sealed class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public enum BuildVersionCodes
    {
        JellyBeanMr2 = 18,
        N = 24,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        Tiramisu = 33,
    }

    /// <summary>The stand-in device.</summary>
    public static class Build
    {
        public static string Manufacturer => "Stand-in";
        public static string Model => "Stand-in " + System.Runtime.InteropServices.RuntimeInformation.OSArchitecture;

        /// <summary>The ABI of this machine's processor.</summary>
        public static IList<string> SupportedAbis => new List<string>
        {
            System.Runtime.InteropServices.RuntimeInformation.OSArchitecture switch
            {
                System.Runtime.InteropServices.Architecture.Arm64 => "arm64-v8a",
                System.Runtime.InteropServices.Architecture.Arm => "armeabi-v7a",
                System.Runtime.InteropServices.Architecture.X86 => "x86",
                _ => "x86_64",
            }
        };

        public static class VERSION
        {
            /// <summary>
            /// Fixed at Tiramisu (33) here, whereas on Android it is the API level of the device
            /// the code runs on.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    /// <summary>Storage folders: external storage is the folder EXTERNAL_STORAGE names (as on
    /// Android), the system folders are under ANDROID_ROOT and ANDROID_DATA; each is made when
    /// missing.</summary>
    public static class Environment
    {
        public static string DirectoryDownloads => "Download";
        public static string DirectoryDocuments => "Documents";
        public static string DirectoryDcim => "DCIM";

        private static Java.IO.File Folder(string variable, string fallback)
        {
            var path = System.Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetTempPath(), "android", fallback);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public static Java.IO.File ExternalStorageDirectory => Folder("EXTERNAL_STORAGE", "sdcard");
        public static Java.IO.File RootDirectory => Folder("ANDROID_ROOT", "system");
        public static Java.IO.File DataDirectory => Folder("ANDROID_DATA", "data");
        public static Java.IO.File DownloadCacheDirectory => Folder("DOWNLOAD_CACHE", "cache");

        /// <summary>
        /// Always true in this stub; on Android it is true only once the user has given the app
        /// all-files access.
        /// </summary>
        public static bool IsExternalStorageManager => true;

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var dir = new Java.IO.File(Path.Combine(ExternalStorageDirectory.AbsolutePath, type));
            Directory.CreateDirectory(dir.AbsolutePath);
            return dir;
        }
    }

    public class StatFs : Java.Lang.Object
    {
        private readonly DriveInfo drive;

        public StatFs(string path)
        {
            drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
        }

        /// <summary>
        /// A fixed 4096 in this stub, not the block size of the filesystem as on Android.
        /// </summary>
        public int BlockSize => 4096;
        public long BlockSizeLong => BlockSize;
        public long AvailableBlocksLong => drive.AvailableFreeSpace / BlockSize;
        public long BlockCountLong => drive.TotalSize / BlockSize;
        public int AvailableBlocks => (int)Math.Min(int.MaxValue, AvailableBlocksLong);
        public int BlockCount => (int)Math.Min(int.MaxValue, BlockCountLong);
    }

    public enum WakeLockFlags
    {
        Full = 0x1a,
    }

    public class PowerManager : Java.Lang.Object
    {
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        /// <summary>
        /// Always true here for any package name; on Android it is true only when the user has
        /// exempted that package from battery optimizations.
        /// </summary>
        public bool IsIgnoringBatteryOptimizations(string packageName) => true;

        public class WakeLock : Java.Lang.Object
        {
            public bool IsHeld { get; private set; }
            public void Acquire() => IsHeld = true;
            public void Release() => IsHeld = false;
        }
    }

    /// <summary>Plain: the stand-in device has no motor.</summary>
    public class Vibrator : Java.Lang.Object
    {
        public void Vibrate(long milliseconds)
        {
        }
    }

    public static class BatteryManager
    {
        public const string ExtraLevel = "level";
        public const string ExtraStatus = "status";
        public const string ExtraTemperature = "temperature";
    }

    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;

        /// <summary>Ends the app: its activities are destroyed.</summary>
        public static void KillProcess(int pid) => Android.App.ActivityThread.Shutdown();
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        private readonly string text;

        private Uri(string text, string filePath)
        {
            this.text = text;
            FilePath = filePath;
        }

        /// <summary>The file behind a file or content URI.</summary>
        internal string FilePath { get; }

        public string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;

        public string Path => System.Uri.TryCreate(text, UriKind.Absolute, out var uri) ? System.Uri.UnescapeDataString(uri.AbsolutePath) : text;

        public static Uri Parse(string uriString)
        {
            string file = null;
            if (uriString.StartsWith("file://"))
                file = System.Uri.UnescapeDataString(uriString.Substring("file://".Length));
            return new Uri(uriString, file);
        }

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath, file.AbsolutePath);

        internal static Uri FromContent(string authority, string filePath) =>
            new Uri("content://" + authority + "/root" + string.Join("/", filePath.Split('/').Select(System.Uri.EscapeDataString)), filePath);

        public override string ToString() => text;

        public int DescribeContents() => 0;

        /// <summary>
        /// Writes nothing in this stub, while a real Uri writes itself into the parcel so it can be
        /// read back.
        /// </summary>
        public void WriteToParcel(Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags)
        {
        }
    }

    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
    }

    /// <summary>The network state of this machine's interfaces; a caller may take it down.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>Set false to take the network down.</summary>
        public static bool NetworkUp { get; set; } = true;

        private static bool Up() => NetworkUp && NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up);

        public NetworkInfo ActiveNetworkInfo => Up() ? new NetworkInfo(true) : null;

        public NetworkInfo GetNetworkInfo(ConnectivityType type) => new NetworkInfo(type == ConnectivityType.Wifi && Up());
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool connected)
        {
            IsConnected = connected;
        }

        public bool IsConnected { get; }
        public bool IsRoaming => false;
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }

    public enum LogPriority
    {
        Verbose = 2,
        Debug = 3,
        Info = 4,
        Warn = 5,
        Error = 6,
    }

    public static class Log
    {
        /// <summary>
        /// Writes to the console and returns 0; Android's Log.d writes to logcat and returns the
        /// number of bytes written.
        /// </summary>
        public static int Debug(string tag, string msg)
        {
            System.Console.WriteLine($"D/{tag}: {msg}");
            return 0;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// A fixed 1080 by 1920 here, where Android gives the size of the actual display.
        /// </summary>
        public int WidthPixels => 1080;
        public int HeightPixels => 1920;
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 0x1,
        TextVariationPassword = 0x80,
    }
}

namespace Android.Webkit
{
    /// <summary>Extension to MIME type, from the machine's table (/etc/mime.types).</summary>
    public class MimeTypeMap : Java.Lang.Object
    {
        private static readonly Lazy<Dictionary<string, string>> Table = new Lazy<Dictionary<string, string>>(Load);

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        private static Dictionary<string, string> Load()
        {
            var table = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists("/etc/mime.types"))
                return table;
            foreach (var line in File.ReadLines("/etc/mime.types"))
            {
                var parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2 || parts[0].StartsWith("#"))
                    continue;
                foreach (var ext in parts.Skip(1))
                    table.TryAdd(ext, parts[0]);
            }
            return table;
        }

        public string GetMimeTypeFromExtension(string extension) =>
            extension != null && Table.Value.TryGetValue(extension, out var mime) ? mime : null;
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        string GetString(int columnIndex);
        void Close();
    }

    internal sealed class Cursor : Java.Lang.Object, ICursor
    {
        private readonly object[] row;

        public Cursor(string[] columns, object[] row)
        {
            this.row = row;
        }

        public bool MoveToFirst() => row.Length > 0;
        public string GetString(int columnIndex) => row[columnIndex]?.ToString();
        public void Close() { }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionRequestIgnoreBatteryOptimizations = "android.settings.REQUEST_IGNORE_BATTERY_OPTIMIZATIONS";

        public static class System
        {
            public const string ScreenBrightness = "screen_brightness";

            /// <summary>
            /// Ignores the resolver and gives "128" for brightness and null for every other name;
            /// Android reads the setting from the settings provider.
            /// </summary>
            public static string GetString(ContentResolver resolver, string name) => name == ScreenBrightness ? "128" : null;
        }
    }

    public static class MediaStore
    {
        public static class Images
        {
            public static class ImageColumns
            {
                public const string Data = "_data";
            }
        }
    }
}

namespace Android.Telephony
{
    public enum PhoneType
    {
        None = 0,
        Gsm = 1,
    }

    /// <summary>The stand-in device has no phone radio.</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        public static TelephonyManager FromContext(Context context) => new TelephonyManager();

        public PhoneType PhoneType => PhoneType.None;
    }
}

namespace Android.Media
{
    public enum Orientation
    {
        Normal = 1,
        FlipHorizontal = 2,
        Rotate180 = 3,
        FlipVertical = 4,
        Rotate90 = 6,
        Rotate270 = 8,
    }

    /// <summary>Plain: the stand-in device plays no sound, but a player goes through its states.</summary>
    public class MediaPlayer : Java.Lang.Object
    {
        public event EventHandler Prepared;

        public bool IsPlaying { get; private set; }

        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length)
        {
        }

        public void SetDataSource(Context context, Android.Net.Uri uri)
        {
        }

        public void Prepare() => Prepared?.Invoke(this, EventArgs.Empty);
        public void Start() => IsPlaying = true;
        public void Pause() => IsPlaying = false;
        public void Stop() => IsPlaying = false;
        public void Release() => IsPlaying = false;

        public class ErrorEventArgs : EventArgs
        {
        }
    }

    /// <summary>Reads the orientation tag of a JPEG's EXIF block.</summary>
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        private readonly string path;

        public ExifInterface(string filename)
        {
            path = filename;
        }

        /// <summary>
        /// Only the orientation tag is read here, and every other tag gives null; Android's
        /// ExifInterface returns any tag that the file holds.
        /// </summary>
        public string GetAttribute(string tag) => tag == TagOrientation && ExifOrientation(path) is int o && o > 0 ? o.ToString() : null;

        private static int ExifOrientation(string path)
        {
            var data = File.ReadAllBytes(path);
            for (int i = 2; i + 4 < data.Length && data[i] == 0xFF; )
            {
                int marker = data[i + 1], size = data[i + 2] << 8 | data[i + 3];
                if (marker == 0xE1 && data[i + 4] == 'E' && data[i + 5] == 'x')
                {
                    int tiff = i + 10;
                    bool le = data[tiff] == 'I';
                    int U16(int p) => le ? data[p] | data[p + 1] << 8 : data[p] << 8 | data[p + 1];
                    int U32(int p) => le ? U16(p) | U16(p + 2) << 16 : U16(p) << 16 | U16(p + 2);
                    int ifd = tiff + U32(tiff + 4);
                    for (int n = 0, count = U16(ifd); n < count; n++)
                    {
                        int entry = ifd + 2 + n * 12;
                        if (U16(entry) == 0x0112)
                            return U16(entry + 8);
                    }
                    return 0;
                }
                i += 2 + size;
            }
            return 0;
        }
    }
}
