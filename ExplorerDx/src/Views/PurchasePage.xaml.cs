/*
 * Drives the in-app purchase screen: the constructor hands its layouts to the shared busy
 * indicator, subscribes to the purchase service's callbacks and to Models.Common's save-complete
 * event, and puts the buttons into a starting state. The purchase and restore button handlers
 * check the network and the store connection, then start a purchase or restore on the service. The
 * service and Models.Common later call back into this page, and each callback ends by calling
 * LockPurchase. LockPurchase reads the free/paid mode and the expiry date and decides which
 * buttons are shown, so all UI state is derived from Models.Common rather than kept on the page.
 */
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ExplorerDx.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchasePage : BaseContentPage
    {
        /// <summary>
        /// Keeps the exact delegate instance added to Models.Common.OnSavePurchaseState, so that
        /// this same instance can be matched if it is ever unsubscribed.
        /// </summary>
        Models.Common.OnSavePurchaseStateDelegate _savePurchaseStateDelegate;

        public PurchasePage() : base(false)
        {
            InitializeComponent();

            // タイトルの設定　多言語対応
            Title = AppResources.PurchasePageTitle;

            try
            {
                // Points the shared indicator at this page's layers, so that ShowIndicator and
                // HideIndicator calls from the handlers below overlay this page.
                Models.Common.Indicator.Page = this;
                Models.Common.Indicator.RelativeLayout = rtLayout;
                Models.Common.Indicator.ScrollView = scrollLayout;
                Models.Common.Indicator.View = this.bgLayer;
                Models.Common.Indicator.Frame = this.frameLayer;

                // Android については文言が異なる
                if (Device.RuntimePlatform == Device.Android)
                {
                    lblAboutSubscription.Text = AppResources.AboutSubscriptionAndroid;
                }

                BindingContext = App.Settings;

                // Surrounding spaces widen the restore button's text area; the margin then insets
                // the button from the layout edges.
                btnRestore.Text = "  " + btnRestore.Text + "  ";
                btnRestore.Margin = new Thickness(20, 5, 20, 5);

                if (Device.RuntimePlatform == Device.iOS)
                {
                    // On iOS the button text gains a suffix of the form " (price / year)", built
                    // from resource strings.
                    btnPurchase.Text += string.Format(" ({0} / {1})", AppResources.SubscriptionPrice, AppResources.Year);
                    btnPurchase.Font = Font.Default;
                }

                // ボタンの文字を大きくさせる。
                btnPurchase.FontSize = 20;
                lblSetting4_2.FontSize = 20;

                // 購入処理に関連するコールバックを登録
                App.GetInAppService().OnPurchaseProduct += new OnPurchaseProductDelegate(OnPurchaseProductComplete);
                // The error and user-cancel events both go to the two-argument LockPurchase
                // overload, whose arguments are ignored, so any failed or abandoned purchase just
                // redraws the buttons from the current mode.
                App.GetInAppService().OnPurchaseProductError += new OnPurchaseProductErrorDelegate(LockPurchase);
                App.GetInAppService().OnUserCanceled += new OnUserCanceledDelegate(LockPurchase);
                App.GetInAppService().OnRestoreCancelled += new OnRestoreCancelledDelegate(OnRestoreCancelled);
                _savePurchaseStateDelegate = new Models.Common.OnSavePurchaseStateDelegate(OnSavePurchaseState);
                // Models.Common raises this event after the purchase state has been written to the
                // database, and the handler redraws the page and hides the indicator.
                Models.Common.OnSavePurchaseState += _savePurchaseStateDelegate;

                // 課金前の状態に戻す。
                Models.Common.SetFreeMode();

                // iOS waits in a "Connecting..." state with only restore available until a
                // callback redraws the buttons, while other platforms redraw from the current mode
                // at once.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    // 初回表示時は通信中の表示をさせて、操作できなくさせる。
                    ScreenControlOnConnecting();
                }
                else
                {
                    // 課金ボタン押下不可に設定する
                    LockPurchase();
                }
            }
            catch (Exception ex)
            {
                // EXceptionあり
                lblError.Text = ex.Message;

                // エラーログ出力
                LogUtility.OutPutError(ex);
            }
            finally
            {
                // The label is revealed only if the catch block filled it, so a clean construction
                // leaves it hidden.
                if (!string.IsNullOrEmpty(lblError.Text))
                {
                    lblError.IsVisible = true;
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // バナー非表示・広告削除に応じてバナー表示有無を切り替える。
            Models.Common.SetAdBanner(bannerView);
        }

        /// <summary>
        /// 表示初回時に通信中の表示となるように制御する
        /// </summary>
        private void ScreenControlOnConnecting()
        {

            // The literal text stays in place until LockPurchase replaces it with a resource
            // string.
            lblSetting4.Text = "Connecting...";

            // 画面操作不可設定
            btnPurchase.IsEnabled = false;
            btnPurchase.IsVisible = false;
            lblSetting4_2.IsEnabled = false;
            lblSetting4_2.IsVisible = false;

            // Restore stays available while connecting, so an iOS user can recover a past
            // subscription before the store answers.
            if (Device.RuntimePlatform == Device.iOS)
            {
                // 「復元ボタン」は表示するように。
                btnRestore.IsEnabled = true;
                btnRestore.IsVisible = true;
            }
            else
            {
                btnRestore.IsEnabled = false;
                btnRestore.IsVisible = false;
            }
        }

        /// <summary>
        /// 購入済みコンテンツの復元処理をキャンセルした時
        /// </summary>
        private void OnRestoreCancelled()
        {
            // 有料モードの設定を解除
            Models.Common.UpdateSettingsForOffline();

            // 購入可能な状態とする。
            LockPurchase();
        }

        /// <summary>
        /// データベースに購入状態を保存し終わった後に呼び出されるdelegate
        /// </summary>
        private void OnSavePurchaseState()
        {
            // 購入済み
            LockPurchase();

            // Restore result alerts appear only on iOS and only after a restore or purchase tap
            // has set IsRestoreButtonClick. No alert is shown if an expiry date exists and has not
            // yet passed.
            if (Device.RuntimePlatform == Device.iOS)
            {
                if (Models.Common.IsRestoreButtonClick)
                {
                    // 購入日なし、あるいは、期限切れの際にアラートメッセージを表示。
                    if (string.IsNullOrEmpty(App.Settings.SubScriptionExpireDate))
                    {
                        // DisplayAlert is not awaited, so the indicator below is hidden while the
                        // alert is still open.
                        DisplayAlert(AppResources.Restore, AppResources.RestoreResult1, AppResources.OK);
                    }
                    else if (Models.Common.IsExpiredDate())
                    {
                        DisplayAlert(AppResources.Restore, AppResources.RestoreResult2, AppResources.OK);
                    }
                }
            }

            Models.Common.Indicator.HideIndicator();
        }

        /// <summary>
        /// 購入ボタンを押下できなくする。
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="sku">スキュー</param>
        private void LockPurchase(int code, string sku)
        {
            // Store callbacks may arrive off the UI thread, so every control change is marshalled
            // to the main thread. The code and sku arguments are never read.
            Device.BeginInvokeOnMainThread(() =>
            {
                // Paid mode hides both buttons and shows the paid text. Free mode shows the
                // purchase controls and, on iOS only, the restore button.
                if (!Models.Common.GetFreeMode())
                {
                    // 現在、有料モードの場合
                    lblSetting4.Text = AppResources.SettingPageSetting4_2;

                    btnPurchase.IsEnabled = false;
                    btnPurchase.IsVisible = false;
                    lblSetting4_2.IsEnabled = false;
                    lblSetting4_2.IsVisible = false;

                    // 「復元ボタン」は無効化
                    btnRestore.IsEnabled = false;
                    btnRestore.IsVisible = false;
                }
                else
                {
                    // 無料状態
                    lblSetting4.Text = AppResources.SettingPageSetting4;

                    btnPurchase.IsEnabled = true;
                    btnPurchase.IsVisible = true;
                    lblSetting4_2.IsEnabled = true;
                    lblSetting4_2.IsVisible = true;

                    btnRestore.IsEnabled = false;
                    btnRestore.IsVisible = false;

                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        // 購入期限切れのみを操作可能
                        // 「復元ボタン」は表示するように。
                        btnRestore.IsEnabled = true;
                        btnRestore.IsVisible = true;

                        // 期限切れの際には無料状態。
                        if (!Models.Common.IsExpiredDate())
                        {
                            // 購入期限が残っているが、無料状態になる状態
                            btnPurchase.IsEnabled = false;
                            btnPurchase.IsVisible = false;
                        }
                    }
                }

                // バナー非表示・広告削除に応じてバナー表示有無を切り替える。
                Models.Common.SetAdBanner(bannerView);
            });
        }

        private void LockPurchase()
        {
            // Adapts the two-argument overload for callers that have no error code, such as the
            // constructor and the save and restore-cancel callbacks.
            LockPurchase(0, "");
        }

        /// <summary>
        /// プレミアム版購入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPurchaseEnter(object sender, System.EventArgs e)
        {
            // Disabled at once to stop repeated taps while a purchase starts. It is re-enabled
            // here only when PurchaseProduct returns a message.
            btnPurchase.IsEnabled = false;

            // エラー初期化
            lblError.Text = string.Empty;
            lblError.IsVisible = false;

            // 定額制
            string subscriptionDate = string.Empty;

            try
            {
                // ネット接続チェック
                if (!Models.Common.NetworkService.IsNetworkAvailable())
                {
                    // Each early return sets lblError.Text first, so the finally block still shows
                    // the reason.
                    DisplayAlert(AppResources.ConfirmConnectionTitle, AppResources.ConfirmConnectionMessage1, AppResources.OK);

                    lblError.Text = AppResources.ConfirmConnectionMessage1;
                    return;
                }

                // サービスがつながっているか。
                if (!App.GetInAppService().IsConnected())
                {
                    DisplayAlert(AppResources.ConfirmConnectionTitle, AppResources.CouldNotConnectInAppService, AppResources.OK);

                    lblError.Text = AppResources.CouldNotConnectInAppService;
                    return;
                }

                // 購入ボタン押下のFlagを設定。(アラートメッセージ用)
                Models.Common.IsRestoreButtonClick = true;

                // 購入処理開始
                App.InAppService.PurchaseProduct("explorerdx_paid_version", Models.Common.ItemType, ref subscriptionDate);

                // 失敗した際にメッセージが表示される。
                if (!string.IsNullOrEmpty(subscriptionDate))
                {
                    // PurchaseProduct reports failure through the ref string. A non-empty value is
                    // shown in the alert, after a line break, and in the error label.
                    DisplayAlert(AppResources.SettingPageAlertTitle3, AppResources.SettingPageAlertMessage3 + Environment.NewLine + subscriptionDate, AppResources.OK);

                    // もう一度購入ボタンが押下できるように戻す。
                    btnPurchase.IsEnabled = true;

                    lblError.Text = subscriptionDate;
                }
            }
            catch (Exception ex)
            {
                // 例外キャッチ
                lblError.Text = ex.Message;

                // エラーログ出力
                LogUtility.OutPutError(ex);
            }
            finally
            {
                // Runs after the early returns as well as after the try body and the catch block,
                // so any message written on those paths becomes visible.
                if (!string.IsNullOrEmpty(lblError.Text))
                {
                    lblError.IsVisible = true;
                }
            }
        }

        /// <summary>
        /// プレミアム版購入完了
        /// </summary>
        private void OnPurchaseProductComplete()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                // iOS records the lifted restriction in the settings before the mode is updated.
                App.Settings.IsCancellationOfRestriction = true;
            }

            // 購入ボタンを押下不可にする。
            Models.Common.SetFreeMode();

            // 通信中ダイアログを解除
            Models.Common.Indicator.HideIndicator();
        }

        /// <summary>
        /// 復元クリックボタン押下
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">EventArgs</param>
        private void OnRestoreEnter(object sender, EventArgs e)
        {
            // Disabled against repeated taps. On the iOS free-mode path, a later LockPurchase call
            // re-enables it.
            btnRestore.IsEnabled = false;

            // エラー初期化
            lblError.Text = string.Empty;
            lblError.IsVisible = false;

            try
            {
                // ネット接続チェック
                if (!Models.Common.NetworkService.IsNetworkAvailable())
                {
                    DisplayAlert(AppResources.ConfirmConnectionTitle, AppResources.ConfirmConnectionMessage1, AppResources.OK);

                    lblError.Text = AppResources.ConfirmConnectionMessage1;
                    return;
                }

                // サービスがつながっているか。
                if (!App.GetInAppService().IsConnected())
                {
                    DisplayAlert(AppResources.ConfirmConnectionTitle, AppResources.CouldNotConnectInAppService, AppResources.OK);

                    lblError.Text = AppResources.CouldNotConnectInAppService;
                    return;
                }

                //通信中ダイアログを表示(購入歴確認 → 期間切れ確認 → 復元処理)
                Models.Common.Indicator.ShowIndicator();

                // 復元処理開始
                Models.Common.IsRestoreButtonClick = true;

                // リストア処理
                App.GetInAppService().RestoreProducts(Models.Common.ItemType);
            }
            catch (Exception ex)
            {
                // 例外キャッチ
                lblError.Text = ex.Message;

                // エラーログ出力
                LogUtility.OutPutError(ex);
            }
            finally
            {
                if (!string.IsNullOrEmpty(lblError.Text))
                {
                    lblError.IsVisible = true;
                }
            }
        }

    }
}
