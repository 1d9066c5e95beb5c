// Stand-in for Android.Content (contexts, intents, clipboard, shared preferences kept in files,
// the content resolver), Android.Content.PM and Android.Content.Res.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Database;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        GrantWriteUriPermission = 0x2,
        NewTask = 0x10000000,
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action)
        {
            Action = action;
        }

        public string Action { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraCc = "android.intent.extra.CC";
        public const string ExtraBcc = "android.intent.extra.BCC";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        private readonly List<string> categories = new List<string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        /// <summary>The app's own activity this intent starts, if it names one.</summary>
        public Type ComponentType { get; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public IList<string> Categories => categories;

        /// <summary>The extras: strings, string arrays, numbers and parcelables by key.</summary>
        public IDictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public Intent SetAction(string action) { Action = action; return this; }
        /// <summary>As on Android, setting the data clears the type and setting the type clears
        /// the data; SetDataAndType sets both.</summary>
        public Intent SetData(Android.Net.Uri data) { Data = data; Type = null; return this; }
        public Intent SetType(string type) { Type = type; Data = null; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { categories.Add(category); return this; }
        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, Android.OS.IParcelable value) { Extras[name] = value; return this; }

        public bool HasExtra(string name) => Extras.ContainsKey(name);

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var value) ? value as string : null;

        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var value) && value is int i ? i : defaultValue;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }

        public override string ToString() => $"Intent {{ act={Action} dat={Data} typ={Type} flg=0x{(int)Flags:x} {(ComponentType != null ? "cmp=" + ComponentType.Name + " " : "")}extras={string.Join(",", Extras.Keys)} }}";
    }

    public class Context : Java.Lang.Object
    {
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";
        public const string PowerService = "power";
        public const string VibratorService = "vibrator";

        private static readonly Dictionary<string, Java.Lang.Object> Services = new Dictionary<string, Java.Lang.Object>();

        public Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string PackageName => (string)Application.Manifest.Attribute("package");

        public Context ApplicationContext => Application.Context;

        public PackageManager PackageManager { get; } = new PackageManager();

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public AssetManager Assets { get; } = new AssetManager();

        public Resources Resources { get; } = new Resources();

        /// <summary>The app's private folder, under ANDROID_DATA as on a phone.</summary>
        internal string DataDir => Directory.CreateDirectory(Path.Combine(Android.OS.Environment.DataDirectory.AbsolutePath, "data", PackageName)).FullName;

        public Java.IO.File ExternalCacheDir
        {
            get
            {
                var dir = new Java.IO.File(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android", "data", PackageName, "cache"));
                Directory.CreateDirectory(dir.AbsolutePath);
                return dir;
            }
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // A new object comes back on every call and the mode is ignored; Android hands back
            // one cached instance per file name.
            return new SharedPreferences(Path.Combine(DataDir, "shared_prefs", name + ".xml"));
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            lock (Services)
            {
                if (!Services.TryGetValue(name, out var service))
                {
                    switch (name)
                    {
                        case ClipboardService: service = new ClipboardManager(); break;
                        case ConnectivityService: service = new Android.Net.ConnectivityManager(); break;
                        case PowerService: service = new PowerManager(); break;
                        case VibratorService: service = new Vibrator(); break;
                    }
                    Services[name] = service;
                }
                return service;
            }
        }

        /// <summary>The stand-in device has granted every permission.</summary>
        public Permission CheckSelfPermission(string permission) => Permission.Granted;

        public void StartActivity(Intent intent) => ActivityThread.StartActivity(this, intent);

        public void SendBroadcast(Intent intent) => SystemUi.Broadcast(intent);

        /// <summary>With a null receiver, gives the sticky intent: the battery's state.</summary>
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            // The receiver is never kept or called, unlike Android, which delivers later matching
            // broadcasts to it; only the battery filter gets extras, and they are fixed values
            // whatever the machine.
            var intent = new Intent(filter.Action);
            if (filter.Action == Intent.ActionBatteryChanged)
            {
                intent.PutExtra(BatteryManager.ExtraLevel, 100);
                intent.PutExtra(BatteryManager.ExtraStatus, 5);
                intent.PutExtra(BatteryManager.ExtraTemperature, 250);
            }
            return intent;
        }

        public bool DeleteDatabase(string name)
        {
            // Only the database file itself is deleted here; Android also deletes the journal and
            // write-ahead-log files beside it.
            var path = Path.IsPathRooted(name) ? name : Path.Combine(DataDir, "databases", name);
            if (!File.Exists(path))
                return false;
            File.Delete(path);
            return true;
        }
    }

    public class ClipboardManager : Java.Lang.Object
    {
        public ClipData PrimaryClip { get; set; }
    }

    public class ClipData : Java.Lang.Object
    {
        private readonly Item item;

        private ClipData(string label, Item item)
        {
            Label = label;
            this.item = item;
        }

        public string Label { get; }

        public static ClipData NewPlainText(string label, string text) => new ClipData(label, new Item(text));

        /// <summary>
        /// Any index gives the single item here; on Android an index past the item count throws.
        /// </summary>
        public Item GetItemAt(int index) => item;

        public class Item : Java.Lang.Object
        {
            public Item(string text)
            {
                Text = text;
            }

            public string Text { get; }
        }
    }

    /// <summary>Resolves file and content URIs to the files behind them.</summary>
    public class ContentResolver : Java.Lang.Object
    {
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            // No provider is asked: the cursor gets the URI's file path for every requested
            // column, and the selection, its arguments and the sort order are ignored. A null
            // projection throws here, where Android returns all columns.
            return new Cursor(projection, projection.Select(c => (object)uri.FilePath).ToArray());
        }

        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(uri.FilePath);

        /// <summary>
        /// Does nothing here; Android records a grant that lasts across restarts.
        /// </summary>
        public void TakePersistableUriPermission(Android.Net.Uri uri, ActivityFlags modeFlags)
        {
        }
    }

    public interface ISharedPreferences : IJavaObject
    {
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        bool Commit();
    }

    /// <summary>Preferences in an XML file of the app's private folder, as Android keeps them.</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly object Gate = new object();
        private readonly string path;

        public SharedPreferences(string path)
        {
            this.path = path;
        }

        private Dictionary<string, object> Read()
        {
            var values = new Dictionary<string, object>();
            lock (Gate)
            {
                if (!File.Exists(path))
                    return values;
                foreach (var e in XElement.Load(path).Elements())
                {
                    var name = (string)e.Attribute("name");
                    switch (e.Name.LocalName)
                    {
                        case "string": values[name] = e.Value; break;
                        case "boolean": values[name] = (bool)e.Attribute("value"); break;
                        case "int": values[name] = (int)e.Attribute("value"); break;
                        case "set": values[name] = e.Elements("string").Select(s => s.Value).ToList(); break;
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// A stored value of another type gives the default here; Android throws a
        /// ClassCastException instead.
        /// </summary>
        private T Get<T>(string key, T defValue) => Read().TryGetValue(key, out var value) && value is T t ? t : defValue;

        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) => Read().TryGetValue(key, out var value) ? (ICollection<string>)value : defValues;

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences prefs;
            private readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) { changes[key] = values?.ToList(); return this; }

            /// <summary>Writes the file before returning; a null value removes its key.</summary>
            public bool Commit()
            {
                lock (Gate)
                {
                    var values = prefs.Read();
                    foreach (var change in changes)
                    {
                        if (change.Value == null)
                            values.Remove(change.Key);
                        else
                            values[change.Key] = change.Value;
                    }
                    var map = new XElement("map", values.Select(v =>
                        v.Value is string s ? new XElement("string", new XAttribute("name", v.Key), s) :
                        v.Value is bool b ? new XElement("boolean", new XAttribute("name", v.Key), new XAttribute("value", b)) :
                        v.Value is int i ? new XElement("int", new XAttribute("name", v.Key), new XAttribute("value", i)) :
                        new XElement("set", new XAttribute("name", v.Key), ((List<string>)v.Value).Select(x => new XElement("string", x)))));
                    // Written aside and moved into place, so a reader never sees half a file.
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.path));
                    map.Save(prefs.path + ".new");
                    File.Move(prefs.path + ".new", prefs.path, true);
                }
                // Always true here, and a failed write throws; Android's Commit gives false when
                // the write fails.
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        None = 0,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    public class ResolveInfo : Java.Lang.Object
    {
    }

    /// <summary>Knows the app from its manifest, and the other apps through SystemUi.</summary>
    public class PackageManager : Java.Lang.Object
    {
        private static readonly System.Xml.Linq.XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The package name is ignored: any name gives this app's own manifest, where Android
            // throws NameNotFoundException for a package that is not installed.
            var manifest = Application.Manifest;
            return new PackageInfo
            {
                PackageName = (string)manifest.Attribute("package"),
                VersionName = (string)manifest.Attribute(AndroidNs + "versionName"),
                VersionCode = (int?)manifest.Attribute(AndroidNs + "versionCode") ?? 0,
            };
        }

        /// <summary>Another app's launch intent; null when it is not installed.</summary>
        public Intent GetLaunchIntentForPackage(string packageName)
        {
            var intent = new Intent(Intent.ActionMain);
            intent.Extras["package"] = packageName;
            return SystemUi.OtherAppTakes(intent) ? intent : null;
        }

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) => Resolve(intent);

        /// <summary>
        /// Always empty here, whatever the intent; Android lists the services that match it.
        /// </summary>
        public IList<ResolveInfo> QueryIntentServices(Intent intent, PackageInfoFlags flags) => new List<ResolveInfo>();

        private static IList<ResolveInfo> Resolve(Intent intent) => SystemUi.OtherAppTakes(intent) ? new List<ResolveInfo> { new ResolveInfo() } : new List<ResolveInfo>();
    }
}

namespace Android.Content.Res
{
    public class AssetFileDescriptor : Java.Lang.Object
    {
        internal AssetFileDescriptor(string path)
        {
            FileDescriptor = new Java.IO.FileDescriptor(path);
            Length = new FileInfo(path).Length;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; }
        public long Length { get; }
        /// <summary>
        /// Always 0 because each asset is its own file here; on Android the descriptor usually
        /// points into the APK at an offset.
        /// </summary>
        public long StartOffset => 0;
    }

    /// <summary>The app's assets: the Assets folder beside the app.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public AssetFileDescriptor OpenFd(string fileName)
        {
            var path = Path.Combine(AppContext.BaseDirectory, "Assets", fileName);
            if (!File.Exists(path))
                throw new Java.IO.FileNotFoundException(fileName);
            return new AssetFileDescriptor(path);
        }
    }

    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}
