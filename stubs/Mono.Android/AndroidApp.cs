// Stand-in for Android.App: activities (run by ActivityThread), the application context, alert
// dialogs (shown through SystemUi) and the manifest attributes.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public bool Exported { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string DataMimeType { get; set; }
        public string DataScheme { get; set; }
        public string[] Categories { get; set; }
    }

    public class Application : Context
    {
        private static Context _context;

        /// <summary>The application context.</summary>
        public static Context Context => _context ?? (_context = new Application());

        /// <summary>The package and version of AndroidManifest.xml beside the app.</summary>
        internal static XElement Manifest { get; } = LoadManifest();

        private static XElement LoadManifest()
        {
            var path = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            // Without a manifest file the package name falls back to a fixed value and the version
            // attributes are absent, so GetPackageInfo gives a null version name and version code
            // 0.
            return File.Exists(path) ? XElement.Load(path) : new XElement("manifest", new XAttribute("package", "app"));
        }
    }

    public class Activity : Context
    {
        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal Activity Caller { get; set; }
        internal int RequestCode { get; set; } = -1;
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public Window Window { get; } = new Window();

        public IWindowManager WindowManager { get; } = new WindowManagerImpl();

        /// <summary>Views added on top of the content.</summary>
        public System.Collections.Generic.List<View> ContentViews { get; } = new System.Collections.Generic.List<View>();

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            OnCreate(savedInstanceState);
        }

        protected internal virtual void OnStart() { }
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPostResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnStop() { }
        protected internal virtual void OnDestroy() { }

        protected internal virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            // The layout params are dropped here: the view is only appended to ContentViews, while
            // Android lays it out with them over the activity's content.
            ContentViews.Add(view);
        }

        /// <summary>Back pressed: the activity finishes.</summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void Finish()
        {
            IsFinishing = true;
            ActivityThread.Finish(this);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            ActivityThread.StartActivity(this, intent, requestCode);
        }

        /// <summary>The stand-in device grants what the app asks.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var granted = permissions.Select(p => Permission.Granted).ToArray();
            // The result is posted rather than called at once, so it arrives after
            // RequestPermissions returns, as on Android, but no permission dialog ever appears.
            ActivityThread.Post(() => OnRequestPermissionsResult(requestCode, permissions, granted));
        }

        public void RunOnUiThread(Action action)
        {
            if (ActivityThread.IsMainThread)
                action();
            else
                ActivityThread.Post(action);
        }

        private sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }

    /// <summary>Dialog with a title, message, view and two buttons; a caller sees it in
    /// SystemUi.Dialogs and presses a button, whose handler then runs on the main thread.</summary>
    public class AlertDialog : Java.Lang.Object
    {
        private EventHandler<DialogClickEventArgs> positive;
        private EventHandler<DialogClickEventArgs> negative;

        public string Title { get; private set; }
        public string Message { get; private set; }
        public View View { get; private set; }
        public string PositiveButton { get; private set; }
        public string NegativeButton { get; private set; }

        /// <summary>Presses the positive (true) or negative button.</summary>
        public void Press(bool positiveButton)
        {
            SystemUi.Dismiss(this);
            var handler = positiveButton ? positive : negative;
            ActivityThread.Post(() => handler?.Invoke(this, new DialogClickEventArgs(positiveButton ? -1 : -2)));
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog dialog = new AlertDialog();

            /// <summary>
            /// The context is ignored here; Android uses it to create the dialog and pick its
            /// theme.
            /// </summary>
            public Builder(Context context)
            {
            }

            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetView(View view) { dialog.View = view; return this; }
            // Dialogs here close only through their buttons; nothing cancels them.
            public Builder SetCancelable(bool cancelable) => this;

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveButton = text;
                dialog.positive = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.NegativeButton = text;
                dialog.negative = handler;
                return this;
            }

            public AlertDialog Show()
            {
                SystemUi.Show(dialog);
                return dialog;
            }
        }
    }
}
