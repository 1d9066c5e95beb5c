using global::Android.Gms.Ads.Interstitial;

namespace Zalsario.AdMob.Forms.Android
{
    /// <summary>
    /// Load callback whose loaded ad arrives typed as InterstitialAd.
    /// </summary>
    public abstract class BaseInterstitialAdLoadCallback : InterstitialAdLoadCallback
    {
        public virtual void OnAdLoaded(InterstitialAd interstitialAd)
        {
        }
    }
}
