/*
 * Loads and shows an AdMob interstitial on Android and returns a task that finishes once the load
 * callback reports whether the ad was shown. Each Show call makes a new TaskCompletionSource and
 * shares it with MyInterstitialAdLoadCallback. That callback completes it with true after
 * presenting the ad, or with false on failure before falling back to Flurry. One request builder,
 * made in the constructor, is reused for every load request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using Android.Content;
using Xamarin.Forms;
using Zalsario.AdMob.Forms.Abstractions;
using Zalsario.AdMob.Forms.Android;

namespace Zalsario.AdMob.Forms
{
    /// <summary>
    /// Implementation for Feature
    /// </summary>
    public class AdsInterstitialImplementation : IInterstitialAdManager
    {
        /// <summary>
        /// Built once and reused; each Show calls Build on it to produce a fresh request.
        /// </summary>
        private AdRequest.Builder requestBuilder;
        /// <summary>
        /// Completion source for the latest Show; the load callback or the catch below completes
        /// it.
        /// </summary>
        private TaskCompletionSource<bool> showTask;

        public AdsInterstitialImplementation(List<string> testDevices = null)
        {
            requestBuilder = new AdRequest.Builder();
        }

        public Task Show(Action OnPresented = null)
        {
            //全画面広告表示
            if (showTask != null)
            {
                // An earlier Show that is still pending is completed with false before the field
                // is replaced, so its awaiter is not left waiting.
                showTask.TrySetResult(false);
                showTask.TrySetCanceled();
                showTask = new TaskCompletionSource<bool>();
            }
            else
            {
                showTask = new TaskCompletionSource<bool>();
            }

            /////////////////////////////////////////////
            //admob 表示結果用
            /////////////////////////////////////////////
            try
            {
                // The same context goes to Load and to the callback, which casts it to an Activity
                // to show the ad.
                global::Android.Content.Context context = Xamarin.Forms.Forms.Context;
                //インタースティシャル作成
                var callback = new MyInterstitialAdLoadCallback(context, showTask, OnPresented);

                //インタースティシャル表示
                InterstitialAd.Load(context, CrossAdmobManager.AdmobKey, requestBuilder.Build(), callback);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                // If the load cannot even start, the task is completed with false so the caller's
                // await returns.
                showTask.TrySetResult(false);
            }

            // Completes when showTask is completed by the callback or by the catch above.
            return Task.WhenAll(showTask.Task);
        }
    }

}
