/*
 * Receives the AdMob interstitial load result for one Show call. On load it shows the ad on the
 * context cast to an Activity, records LastDisplayTime, invokes onPresented and completes the
 * shared task with true; if any of that throws, the task gets false. On a failed load it completes
 * the task with false and then falls back to a Flurry interstitial. _showTask is cleared after
 * completion, so a later callback leaves it untouched.
 */
using System;
using System.Threading.Tasks;

using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;

namespace Zalsario.AdMob.Forms.Android
{
    public class MyInterstitialAdLoadCallback : BaseInterstitialAdLoadCallback
    {
        private TaskCompletionSource<bool> _showTask = null;
        private Action _onPresented = null;
        /// <summary>
        /// Must be an Activity, because OnAdLoaded casts it to one to show the ad.
        /// </summary>
        private Context _context = null;

        /// <summary>
        /// Created on the first failed load and reused after that.
        /// </summary>
        private FlurryInterstitial _flurryInterstitial = null;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="context"></param>
        /// <param name="showTask"></param>
        /// <param name="onPresented"></param>
        public MyInterstitialAdLoadCallback(Context context, TaskCompletionSource<bool> showTask, Action onPresented) : base()
        {
            _showTask = showTask;
            _onPresented = onPresented;
            _context = context;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="interstitialAd"></param>
        public override void OnAdLoaded(global::Android.Gms.Ads.Interstitial.InterstitialAd interstitialAd)
        {
            base.OnAdLoaded(interstitialAd);
            System.Console.WriteLine("●InterstitialAdLoadCallback.OnAdLoaded");

            try
            {
                //表示
                interstitialAd.Show((global::Android.App.Activity)_context);

                //表示インターバル設定
                CrossAdmobManager.LastDisplayTime = DateTimeOffset.Now;

                // onPresented runs after Show returns and before the task completes; if it throws,
                // the catch below completes the task with false.
                if (_onPresented != null) _onPresented();
                if (_showTask != null)
                {
                    _showTask.TrySetResult(true);
                    _showTask = null;
                }
            }
            catch(Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                if (_showTask != null)
                {
                    _showTask.TrySetResult(false);
                    _showTask = null;
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="p0"></param>
        public override void OnAdFailedToLoad(LoadAdError p0)
        {
            base.OnAdFailedToLoad(p0);

            System.Console.WriteLine("●InterstitialAdLoadCallback.OnAdFailedToLoad" + p0.ToString());

            try
            {
                //No fill時はErrorになる。承知の上で戻るボタン等に組み込んでいるので今は問題ない
                if (_showTask != null)
                {
                    // The task is completed with false before Flurry starts, so the caller's await
                    // does not wait for the Flurry ad.
                    _showTask.TrySetResult(false);
                    _showTask = null;
                }

                //flurry表示
                if (_flurryInterstitial == null)
                {
                    _flurryInterstitial = new FlurryInterstitial(_context);
                }
                // The Flurry result is never reported through the task.
                _flurryInterstitial.Show();

            }
            catch (Exception ex)
            {
                // Only logged; any pending task was already completed above.
                System.Console.WriteLine(ex.ToString());
            }
        }
    }
}
