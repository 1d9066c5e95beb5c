/*
 * Drives the purchase, restore and advertising paths of the app. HoldSubscription and FreeAgain
 * are also used by QrTests. The first makes billing report an owned yearly subscription before the
 * app starts. The second clears it, turns the network back on, and saves settings with the
 * lifted-limits flag off and no expiry date. Every test here that holds a purchase or goes offline
 * calls FreeAgain in finally, so the next test starts in free mode with a working network.
 */
using System;
using System.Linq;
using Android.App;
using Android.BillingClient.Api;
using ExplorerDx.Views;
using Xamarin.Forms;
using Xunit;
using static ExplorerDx.Tests.AppHost;
using AppResources = ExplorerDx.Resources.AppResources;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// The paid version and free mode: purchase, restore, banner and interstitial ads. The paid
    /// path is set up only by the test's own call to the billing stand-in.
    /// </summary>
    public class PaidTests
    {
        /// <summary>For this test only: the account owns the yearly subscription, bought ten days ago.</summary>
        internal static DateTimeOffset HoldSubscription()
        {
            // Ten days back keeps the purchase well inside a one-year term, and the restore test
            // expects expiry at this time plus one year.
            var bought = DateTimeOffset.UtcNow.AddDays(-10);
            // The purchase time is embedded as Unix milliseconds, so the app can derive the expiry
            // from it.
            BillingClient.HoldPurchase(new Purchase(
                "{\"orderId\":\"GPA.0000-0000\",\"packageName\":\"com.CynoNia.ExplorerDx\",\"productId\":\"explorerdx_paid_version\"," +
                $"\"purchaseTime\":{bought.ToUnixTimeMilliseconds()},\"purchaseState\":0,\"purchaseToken\":\"token-1\",\"autoRenewing\":true,\"acknowledged\":true}}",
                "signature"));
            // The time is returned so a caller can compare it with the expiry the app saves.
            return bought;
        }

        internal static void FreeAgain()
        {
            BillingClient.ClearPurchases();
            // NetworkUp is static and shared by all tests, so a test that turned it off needs it
            // back on.
            Android.Net.ConnectivityManager.NetworkUp = true;
            OnMain(() =>
            {
                // Clearing both the flag and the expiry date and saving them keeps a following
                // Start from finding paid mode in the stored settings.
                App.Settings.IsCancellationOfRestriction = false;
                App.Settings.SubScriptionExpireDate = "";
                DependencyService.Get<Services.ISettingService>().Save(App.Settings);
            });
        }

        private static SettingPage OpenSettings()
        {
            // Settings is reached from the main page's btnSetting, and WaitFor returns the page
            // once it is current.
            Click(WaitFor(() => CurrentPage as MainPage), "btnSetting");
            return WaitFor(() => CurrentPage as SettingPage);
        }

        [Fact]
        public void PurchasePage_EndsUnpaid_AndItsLinksOpenTheBrowser()
        {
            Start();
            // The purchase is only tried once the in-app service reports a connection.
            WaitFor(() => App.InAppService != null && App.InAppService.IsConnected());
            var link = OpenSettings().FindByName<Label>("lnkPurchasePage");
            OnMain(() => ((TapGestureRecognizer)link.GestureRecognizers[0]).SendTapped(link));
            var page = WaitFor(() => CurrentPage as PurchasePage);

            Click(page, "btnPurchase");
            // With no purchase held, the flow ends with btnPurchase enabled again, no dialog
            // pending, free mode on and lblSetting4 showing the unpaid text.
            WaitFor(() => page.FindByName<Button>("btnPurchase").IsEnabled);
            Assert.Empty(PlatformDialogs.Pending);
            Assert.True(OnMain(() => Models.Common.GetFreeMode()));
            Assert.Equal(OnMain(() => AppResources.SettingPageSetting4), OnMain(() => page.FindByName<Label>("lblSetting4").Text));

            // Only intents started after this count are examined, so the terms link is checked
            // alone.
            var sent = SystemUi.StartedIntents.Count;
            var terms = page.FindByName<Label>("lnkPurchase1");
            OnMain(() => ((TapGestureRecognizer)terms.GestureRecognizers[0]).SendTapped(terms));
            var intent = WaitFor(() => SystemUi.StartedIntents.Skip(sent).FirstOrDefault()).Intent;
            Assert.Equal(Android.Content.Intent.ActionView, intent.Action);
            Assert.Equal("http://blog.example/blog-entry-162.html", intent.Data.ToString());

            // Offline, the purchase asks for a connection.
            Android.Net.ConnectivityManager.NetworkUp = false;
            try
            {
                Click(page, "btnPurchase");
                Assert.Equal(OnMain(() => AppResources.ConfirmConnectionMessage1), AnswerAlert().Message);
            }
            finally
            {
                // FreeAgain also turns the network back on, even if an assert above failed.
                FreeAgain();
            }
        }

        [Fact]
        public void Restore_WithAHeldPurchase_LiftsTheLimits_AndOfflineAfterExpiryFreesAgain()
        {
            // The purchase is held before Start so the app's restore at startup finds it.
            var bought = HoldSubscription();
            try
            {
                Start();
                WaitFor(() => App.Settings.IsCancellationOfRestriction);
                Assert.False(OnMain(() => Models.Common.GetFreeMode()));
                // The expiry is stored as text in the format yyyy/MM/dd HH:mm:ss. Only dates are
                // compared: bought ten days ago, it should fall on that date one year later.
                var expiry = DateTime.ParseExact(OnMain(() => App.Settings.SubScriptionExpireDate), "yyyy/MM/dd HH:mm:ss", null);
                Assert.Equal(bought.UtcDateTime.AddYears(1).Date, expiry.Date);
                // The settings page enables swAddScanDate once the limits are lifted.
                Assert.True(OnMain(() => OpenSettings().FindByName<Switch>("swAddScanDate").IsEnabled));

                // Offline with the saved date passed: free mode again.
                BillingClient.ClearPurchases();
                OnMain(() =>
                {
                    App.Settings.SubScriptionExpireDate = DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd HH:mm:ss");
                    DependencyService.Get<Services.ISettingService>().Save(App.Settings);
                });
                Android.Net.ConnectivityManager.NetworkUp = false;
                Start();
                WaitFor(() => !App.Settings.IsCancellationOfRestriction);
                Assert.True(OnMain(() => Models.Common.GetFreeMode()));
            }
            finally
            {
                FreeAgain();
            }
        }

        [Fact]
        public void Banner_FallsFromAdMobToFlurryToBravaren()
        {
            Start();
            var main = WaitFor(() => CurrentPage as MainPage);
            // The banner is added to bannerView after the page loads, and its renderer after that,
            // so each is waited for in turn.
            var banner = WaitFor(() => main.FindByName<StackLayout>("bannerView").Children.OfType<Zalsario.AdMob.Forms.AdBanner>().FirstOrDefault());
            var renderer = WaitFor(() => Xamarin.Forms.Platform.Android.FormsAppCompatActivity.Renderers.LastOrDefault(r => r.Element == banner));

            // AdMob has no ad; Flurry's fetch fails too, and Bravaren's view is loaded.
            var bravaren = WaitFor(() => ((Zalsario.AdMob.Forms.Android.AdBannerRenderer)renderer).Control as Net.Bravaren.Android.BravarenAdView);
            // JavaVM.Calls records calls made on Java objects, and one must be loadAd on that
            // view.
            Assert.Contains(Android.Runtime.JavaVM.Calls, c => c.Target == bravaren && c.Member == "loadAd");
        }

        [Fact]
        public void Interstitial_FromTheSecondLaunch_AtMostOnceADay_FallsBackToFlurry()
        {
            Start();
            WaitFor(() => CurrentPage as MainPage);
            OnMain(() =>
            {
                // ExecCount of at least 2 makes this a second or later launch, and a null
                // LastShowAdTime means no ad shown yet today, so the next page change should ask
                // for an interstitial.
                App.Settings.ExecCount = Math.Max(App.Settings.ExecCount, 2);
                App.Settings.LastShowAdTime = null;
            });
            // Both counters are taken now so only the requests this click causes are counted.
            var requests = Android.Gms.Ads.Interstitial.InterstitialAd.Requests.Count;
            var fetches = Flurry.Ads.FlurryAdInterstitial.Fetches;

            Click(WaitFor(() => CurrentPage as MainPage), "btnWriteQr");
            WaitFor(() => Android.Gms.Ads.Interstitial.InterstitialAd.Requests.Count == requests + 1);
            // The Flurry fetch also rises by one, following the AdMob request.
            WaitFor(() => Flurry.Ads.FlurryAdInterstitial.Fetches == fetches + 1);

            // Shown today already: no more asked for.
            Home();
            // Marking an ad as shown now should stop any new request on the next visit.
            OnMain(() => App.Settings.LastShowAdTime = DateTimeOffset.Now);
            Click(WaitFor(() => CurrentPage as MainPage), "btnWriteQr");
            WaitFor(() => CurrentPage as WriteQrPage);
            // The absence of a request cannot be polled for, so a short sleep gives a request time
            // to appear before the count is checked.
            System.Threading.Thread.Sleep(500);
            Assert.Equal(requests + 1, Android.Gms.Ads.Interstitial.InterstitialAd.Requests.Count);
            // Cleared so a later test starts with no ad shown today.
            OnMain(() => App.Settings.LastShowAdTime = null);
        }
    }
}
