// Stand-in for Android's home screen and activity resolution: finds the activity of the app that
// an intent starts (the one marked MainLauncher, or the one whose [IntentFilter] takes the
// intent's action), starts it on the main thread and, at the end, pauses, stops and destroys the
// activities.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;

namespace Launcher
{
    public static class AppLauncher
    {
        /// <summary>The app's activities, from the app head's assembly.</summary>
        public static IEnumerable<Type> Activities =>
            typeof(ExplorerDx.Droid.MainActivity).Assembly.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>() != null);

        /// <summary>The intent another app sends: an action, a data URI and string extras.</summary>
        public static Intent CreateIntent(string action, string data, IDictionary<string, string> extras)
        {
            var intent = new Intent(action ?? Intent.ActionMain);
            if (!string.IsNullOrEmpty(data))
                intent.SetData(Android.Net.Uri.Parse(data));
            if (extras != null)
                foreach (var extra in extras)
                    intent.PutExtra(extra.Key, extra.Value);
            return intent;
        }

        /// <summary>Starts the activity the intent resolves to and waits until it has resumed.</summary>
        public static Activity Start(Intent intent)
        {
            System.Text.Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var type = intent.Action == Intent.ActionMain
                ? Activities.Single(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher)
                : Activities.FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)))
                    ?? throw new ActivityNotFoundException("No activity of the app takes " + intent.Action);
            return ActivityThread.Launch(type, intent);
        }

        /// <summary>Ends the app: its activities are paused, stopped and destroyed.</summary>
        public static void Stop() => ActivityThread.Shutdown();
    }
}
