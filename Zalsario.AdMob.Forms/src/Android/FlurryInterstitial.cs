/*
 * Shows a Flurry interstitial as a fallback, displaying it as soon as it is fetched. Each Show
 * destroys the previous ad object, creates a new one with CrossAdmobManager.FlurryKey, attaches
 * handlers that mostly log, and starts the fetch. The Display handler stamps
 * CrossAdmobManager.LastDisplayTime, as the AdMob path does, so both networks share one display
 * interval.
 */
using System;
using Android.Content;
using Flurry.Ads;

namespace Zalsario.AdMob.Forms.Android
{
    public class FlurryInterstitial
    {
        private FlurryAdInterstitial _adInterstitial;
        private Context _context;

        public FlurryInterstitial(Context context)
        {
            _context = context;
        }

        public void Show()
        {
            // The previous ad is destroyed before replacement, so each instance holds at most one
            // Flurry interstitial.
            if (_adInterstitial != null)
            {
                _adInterstitial.Destroy();
            }
            _adInterstitial = new FlurryAdInterstitial(_context, CrossAdmobManager.FlurryKey);
            _adInterstitial.Fetched += (o, e) =>
            {
                Console.WriteLine("Interstitial.Fetched");
                // Display follows the fetch immediately, without waiting for the caller.
                _adInterstitial.DisplayAd();
            };
            _adInterstitial.Rendered += (o, e) =>
            {
                Console.WriteLine("Interstitial.Rendered");
            };
            // Only an actual display records the time, so an ad that is fetched but never shown
            // does not count toward the interval.
            _adInterstitial.Display += (o, e) =>
            {
                Console.WriteLine("Interstitial.Display");

                //表示インターバル設定
                CrossAdmobManager.LastDisplayTime = DateTimeOffset.Now;
            };
            _adInterstitial.Clicked += (o, e) =>
            {
                Console.WriteLine("Interstitial.Clicked");
            };
            _adInterstitial.Close += (o, e) =>
            {
                Console.WriteLine("Interstitial.Close");
            };
            _adInterstitial.AppExit += (o, e) =>
            {
                Console.WriteLine("Interstitial.AppExit");
            };
            _adInterstitial.VideoCompleted += (o, e) =>
            {
                Console.WriteLine("Interstitial.VideoCompleted");
            };
            _adInterstitial.Error += (_, e) =>
            {
                // Errors are only logged; there is no further fallback and nothing is reported
                // back to the caller.
                Console.WriteLine(string.Format("Interstitial.Error [{0}] [{1}] ", e.ErrorType, e.ErrorCode));
            };
            Console.WriteLine("Interstitial.FetchAd");
            // The fetch starts only after every handler is attached.
            _adInterstitial.FetchAd();
        }

    }
}
