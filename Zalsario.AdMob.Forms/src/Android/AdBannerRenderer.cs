/*
 * Renders the Forms AdBanner element on Android as a native AdMob banner, with fallback networks.
 * OnElementChanged copies the element's settings into fields, builds an AdView with banner height
 * and full screen width, and attaches an AdmobListener. When AdMob fails to load, the listener
 * calls ShowBackupBanner. That removes the AdView and shows a Bravaren banner when IsJaJp is set,
 * otherwise a Flurry banner, and a Flurry error switches to Bravaren in turn. The static Instance
 * holds the last constructed renderer as a fallback target for the listener.
 */
using System;
using Android.Content;
using Android.Gms.Ads;
using Net.Bravaren.Android;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Zalsario.AdMob.Forms;
using Zalsario.AdMob.Forms.Android;
using Flurry.Ads;

[assembly: ExportRenderer(typeof(AdBanner), typeof(AdBannerRenderer))]
namespace Zalsario.AdMob.Forms.Android
{
	/// <summary>
	/// Ad banner renderer.
	/// </summary>
    public class AdBannerRenderer : ViewRenderer
    {
        /// <summary>
        /// The most recently constructed renderer; AdmobListener falls back to it when it was not
        /// given the renderer that owns its banner.
        /// </summary>
        public static AdBannerRenderer Instance { get; set; }
        /// <summary>
        /// Copied from the element in OnElementChanged and read later by the fallback banners,
        /// including the Flurry error handler.
        /// </summary>
        private int _bravarenSpotId;
        private string _adMaxAdCode = string.Empty;
        private string _bravarenApiKey = string.Empty;
        /// <summary>
        /// Drives the AdView's minimum height and the element's HeightRequest.
        /// </summary>
        private global::Android.Gms.Ads.AdSize _adSize = global::Android.Gms.Ads.AdSize.Banner;
        private AdBanner _adsbanner = null;
        /// <summary>
        /// Kept so ShowBackupBanner can remove it; set to null once removed.
        /// </summary>
        private global::Android.Gms.Ads.AdView _adview = null;

        public AdBannerRenderer(Context context) : base(context)
        {
            // Overwritten on every construction, so with several banners Instance refers only to
            // the latest one.
            Instance = this;
        }

        public static void Init()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);

            // The native view is built only on the first attachment; later element changes keep
            // the existing control.
            if (Control == null)
            {
                try
                {
                    // The cast throws if the element is not an AdBanner; the catch below logs it
                    // and no native control is set.
                    _adsbanner = (AdBanner)this.Element;
                    _adMaxAdCode = _adsbanner.AdMaxAdCode;
                    _bravarenSpotId = _adsbanner.BravarenSpotId;
                    _bravarenApiKey = _adsbanner.BravarenApiKey;

                    //admob バナー
                    _adview = new global::Android.Gms.Ads.AdView(Context);
                    _adview.AdSize = _adSize;
                    _adview.AdUnitId = _adsbanner.AdID;
                    //Listener追加
                    _adview.AdListener = new AdmobListener { Renderer = this };
                    //prepare ad
                    var requestbuilder = new AdRequest.Builder();
                    // The load starts before the view is placed with SetNativeControl; its outcome
                    // arrives later through AdmobListener.
                    _adview.LoadAd(requestbuilder.Build());
                    //adjust height and width
                    _adview.SetMinimumHeight(_adSize.Height);
                    // Width is the full display width in pixels.
                    _adview.SetMinimumWidth(Context.Resources.DisplayMetrics.WidthPixels);
                    // The element reserves the banner height so the Forms layout leaves room for
                    // it.
                    _adsbanner.HeightRequest = _adSize.Height;
                    _adview.SetScrollContainer(false);
                    SetNativeControl(_adview);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        public void ShowBackupBanner()
        {
            // Nothing to replace when there is no native view or the renderer has no element.
            if (Control == null || Element == null) { return; }

            //バックアップバナー用に admobビュー削除
            try
            {
                if (_adview != null)
                {
                    RemoveView(_adview);
                    _adview = null;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
            }

            //広告バックアップ
            if (_adsbanner.IsJaJp)
            {
                ShowBravarenBanner(_bravarenSpotId, _bravarenApiKey);
            }
            else
            {
                ShowFlurryBanner(_adsbanner.FlurryAdUnitName);
            }
        }

        /// <summary>
        /// Nendを表示する.
        /// </summary>
        public void ShowBravarenBanner(int spotID, string apiKey)
        {
            try
            {
                //管理画面で作成した広告枠 ID と API KEY. BRAVAREN_APIKEY
                BravarenAdView bravarenBanner = new BravarenAdView(Context, spotID, apiKey);
                // Uses the AdMob banner height so the backup fills the same space.
                bravarenBanner.SetMinimumHeight(AdSize.Banner.Height);
                bravarenBanner.SetMinimumWidth(Context.Resources.DisplayMetrics.WidthPixels);
                // Replaces the current native control before the ad loads.
                SetNativeControl(bravarenBanner);
                bravarenBanner.LoadAd();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        //flurryを表示する
        //CrossAdmobManagerで表示してしまうと枠の大きさ決められないので、このレンダラー側で表示する
        public void ShowFlurryBanner(string adUnitName)
        {
            try
            {
                // The Flurry banner is given this renderer's RootView, cast to ViewGroup, as its
                // container and is never passed to SetNativeControl.
                var banner = new Flurry.Ads.FlurryAdBanner(Context, (ViewGroup)RootView, adUnitName);
                // Each successful fetch is displayed at once.
                banner.Fetched += (o, e) =>
                {
                    //フィルアップがない場合があるのでここより後の処理が実行される場合がある
                    banner.DisplayAd();
                };
                banner.Rendered += (o, e) =>
                {
                };
                banner.ShowFullscreen += (o, e) =>
                {
                };
                banner.Clicked += (o, e) =>
                {
                };
                banner.CloseFullscreen += (o, e) =>
                {
                };
                banner.AppExit += (o, e) =>
                {
                };
                banner.VideoCompleted += (o, e) =>
                {
                };
                // Any Flurry error falls through to bravaren, so users outside the IsJaJp branch still
                // get a banner when Flurry has none.
                banner.Error += (_, ex) =>
                {
                    Console.WriteLine("Banner.Error [{0}] [{1}] ", ex.ErrorType, ex.ErrorCode);
                    //広告が表示できないと表示されてしまう
                    ShowBravarenBanner(_bravarenSpotId, _bravarenApiKey);
                };
                // The fetch starts only after every handler is attached.
                banner.FetchAd();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
    }


	/// <summary>
	/// Admob listener.
	/// </summary>
    public class AdmobListener : AdListener
    {
        /// <summary>
        /// Set by the renderer that creates the listener; when null, the listener falls back to
        /// AdBannerRenderer.Instance.
        /// </summary>
        internal AdBannerRenderer Renderer { get; set; }

        public override void OnAdOpened()
        {
            base.OnAdOpened();
        }
        /// <summary>
        /// Raises the ad loaded event.
        /// </summary>
        public override void OnAdLoaded()
        {
            base.OnAdLoaded();
        }
        /// <summary>
        /// Raises the ad faild to load event.
        /// </summary>
        /// <param name="p0">P0.</param>
        public override void OnAdFailedToLoad(LoadAdError p0)
        {
            base.OnAdFailedToLoad(p0);

            //バックアップ表示
            var renderer = Renderer ?? AdBannerRenderer.Instance;
            if (renderer != null) renderer.ShowBackupBanner();
        }

        /// <summary>
        /// Raises the ad closed event.
        /// </summary>
        public override void OnAdClosed()
        {
            base.OnAdClosed();
        }

    }

}
