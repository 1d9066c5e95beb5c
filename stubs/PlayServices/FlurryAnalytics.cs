// Stand-in for Flurry Analytics' agent: plain, it only keeps its settings.
using Android.Content;
using Android.Util;

namespace Flurry.Analytics
{
    public static class FlurryAgent
    {
        public static bool IsInitialized { get; private set; }

        public static void SetLogEnabled(bool isEnabled) { }
        public static void SetLogEvents(bool logEvents) { }
        public static void SetLogLevel(LogPriority logLevel) { }

        public static void Init(Context context, string apiKey) => IsInitialized = true;
    }
}
