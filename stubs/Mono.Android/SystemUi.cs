// Stand-in for what the phone shows and does outside the app: toasts, alert dialogs, and the
// other apps that take the app's intents. A caller (a test, the launcher) sees them here and
// answers them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.App
{
    /// <summary>An intent the app sent to another app, with the request code of a result.</summary>
    public sealed class StartedIntent
    {
        public Intent Intent { get; internal set; }
        public Activity From { get; internal set; }
        public int RequestCode { get; internal set; }

        /// <summary>The other app answers, as when it finishes with a result.</summary>
        public void Answer(Result result, Intent data)
        {
            var from = From;
            ActivityThread.Post(() => from.OnActivityResult(RequestCode, result, data));
        }
    }

    public static class SystemUi
    {
        private static readonly List<StartedIntent> Intents = new List<StartedIntent>();
        private static readonly List<Intent> BroadcastList = new List<Intent>();
        private static readonly List<string> ToastList = new List<string>();
        private static readonly List<AlertDialog> DialogList = new List<AlertDialog>();

        /// <summary>Whether another app takes an intent; all do unless a caller says otherwise.</summary>
        public static Func<Intent, bool> OtherAppTakes { get; set; } = intent => true;

        public static event Action<string> ToastShown;
        public static event Action<AlertDialog> DialogShown;

        public static IReadOnlyList<StartedIntent> StartedIntents { get { lock (Intents) return Intents.ToArray(); } }
        public static IReadOnlyList<Intent> Broadcasts { get { lock (BroadcastList) return BroadcastList.ToArray(); } }
        public static IReadOnlyList<string> Toasts { get { lock (ToastList) return ToastList.ToArray(); } }

        /// <summary>Dialogs shown and not yet dismissed.</summary>
        public static IReadOnlyList<AlertDialog> Dialogs { get { lock (DialogList) return DialogList.ToArray(); } }

        internal static void Start(Intent intent, Activity from, int requestCode)
        {
            if (!OtherAppTakes(intent))
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            lock (Intents) Intents.Add(new StartedIntent { Intent = intent, From = from, RequestCode = requestCode });
        }

        internal static void Broadcast(Intent intent)
        {
            lock (BroadcastList) BroadcastList.Add(intent);
        }

        internal static void Toast(string text)
        {
            lock (ToastList) ToastList.Add(text);
            ToastShown?.Invoke(text);
        }

        internal static void Show(AlertDialog dialog)
        {
            lock (DialogList) DialogList.Add(dialog);
            DialogShown?.Invoke(dialog);
        }

        internal static void Dismiss(AlertDialog dialog)
        {
            lock (DialogList) DialogList.Remove(dialog);
        }
    }
}
