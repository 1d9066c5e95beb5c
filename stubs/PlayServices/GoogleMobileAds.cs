// Stand-in for Google Mobile Ads (Android.Gms.Ads): there is no ad inventory here, so every load
// fails with the no-fill error, on the main thread as the SDK reports it.
using System;
using Android.App;
using Android.Content;

namespace Android.Gms.Ads
{
    public class LoadAdError : Java.Lang.Object
    {
        /// <summary>The ad request was successful, but no ad was returned.</summary>
        public const int ErrorCodeNoFill = 3;

        internal LoadAdError(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }
        public string Message { get; }

        internal static LoadAdError NoFill() => new LoadAdError(ErrorCodeNoFill, "No fill.");
    }

    public class AdRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public sealed class AdSize : Java.Lang.Object
    {
        private AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public static AdSize Banner { get; } = new AdSize(320, 50);

        public int Width { get; }
        public int Height { get; }
    }

    public abstract class AdListener : Java.Lang.Object
    {
        public virtual void OnAdClosed() { }
        public virtual void OnAdFailedToLoad(LoadAdError p0) { }
        public virtual void OnAdLoaded() { }
        public virtual void OnAdOpened() { }
    }

    public class AdView : Android.Views.ViewGroup
    {
        public AdView(Context context) : base(context)
        {
        }

        public AdListener AdListener { get; set; }
        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }

        public void LoadAd(AdRequest request)
        {
            var listener = AdListener;
            // Unlike the Google Mobile Ads SDK, which requests an ad and calls OnAdLoaded when one
            // arrives, this stub never asks for an ad.
            ActivityThread.Post(() => listener?.OnAdFailedToLoad(LoadAdError.NoFill()));
        }
    }
}

namespace Android.Gms.Ads.Interstitial
{
    public abstract class InterstitialAdLoadCallback : Java.Lang.Object
    {
        public virtual void OnAdFailedToLoad(LoadAdError p0) { }
    }

    public abstract class InterstitialAd : Java.Lang.Object
    {
        private static readonly System.Collections.Generic.List<string> Requested = new System.Collections.Generic.List<string>();

        /// <summary>The ad unit ids of the loads asked for, for a caller to see.</summary>
        public static System.Collections.Generic.IReadOnlyList<string> Requests
        {
            get { lock (Requested) return Requested.ToArray(); }
        }

        public static void Load(Context context, string adUnitId, AdRequest request, InterstitialAdLoadCallback loadCallback)
        {
            lock (Requested) Requested.Add(adUnitId);
            // The SDK's real Load can give a loaded ad; this stub only records the ad unit id.
            ActivityThread.Post(() => loadCallback.OnAdFailedToLoad(LoadAdError.NoFill()));
        }

        public abstract void Show(Activity activity);
    }
}
