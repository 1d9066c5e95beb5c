using System;
using Zalsario.AdMob.Forms.Abstractions;

namespace Zalsario.AdMob.Forms
{
    /// <summary>
    /// Cross platform entry of the plugin: the ad keys and the interstitial manager.
    /// </summary>
    public static class CrossAdmobManager
    {
        private static readonly Lazy<IInterstitialAdManager> implementation = new Lazy<IInterstitialAdManager>(() => new AdsInterstitialImplementation());

        /// <summary>AdMob interstitial ad unit id.</summary>
        public static string AdmobKey { get; private set; }

        /// <summary>Flurry interstitial ad space name, shown when AdMob has no ad.</summary>
        public static string FlurryKey { get; private set; }

        /// <summary>When an interstitial was last shown; null before the first.</summary>
        public static DateTimeOffset? LastDisplayTime { get; set; }

        public static void Init(string admobKey, string flurryKey)
        {
            AdmobKey = admobKey;
            FlurryKey = flurryKey;
        }

        /// <summary>
        /// Current plugin implementation to use
        /// </summary>
        public static IInterstitialAdManager Current
        {
            get { return implementation.Value; }
        }
    }
}
