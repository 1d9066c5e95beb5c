/*
 * Keeps one app-wide NavigationPage built around the main page and sends every push and pop
 * through it, ignoring them while Suspended is set. Initialize must run before navigation. It also
 * hooks Popped so each popped page is disposed and, on iOS, a leftover busy page is removed. The
 * navigation methods are async void, so callers cannot await them and failures are only logged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using ExplorerDx.Views;
using Xamarin.Forms;

namespace ExplorerDx.Controller
{
    public static class NavigationController
    {
        private static MainPage _rootPage;                  // ルートページ
        private static NavigationPage _naviPage;
        private static bool _suspended;                     // 中断制御

        /// <summary>
        /// 中断制御(遷移無効)
        /// </summary>
        public static bool Suspended
        {
            get { return _suspended; }
            // Besides blocking navigation, suspending turns the bar text grey; resuming turns it
            // white again.
            set
            {
                _suspended = value;
                if (_naviPage != null)
                {
                    if (value)
                    {
                        _naviPage.BarTextColor = Color.Gray;
                    }
                    else
                    {
                        _naviPage.BarTextColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// NavigationPage
        /// </summary>
        public static NavigationPage NaviPage
        {
            get { return _naviPage; }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="rootPage">ルートページ</param>
        public static void Initialize(MainPage rootPage)
        {
            _rootPage = rootPage;

            _naviPage = new NavigationPage(rootPage)
            {
                //画面回転などでデフォルトの色に戻ってしまうので、この時点で色を変更
                BackgroundColor = Models.Common.BackgroudColor,
                BarBackgroundColor = Models.Common.MainColor,
                BarTextColor = Color.White
            };

            _naviPage.Popped += async (object sender, NavigationEventArgs e) =>
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    //戻り処理が2重で走ってしまうので、残ってる画面を強制で消す
                    await Task.Delay(500); //Delayしないと色々とサイズがおかしくなる
                    // The leftover page is recognised by IsBusy, and only the first such page in
                    // the stack is removed.
                    Page backPage = _naviPage.Navigation.NavigationStack.FirstOrDefault(p => p.IsBusy);

                    if (backPage != null)
                    {
                        _naviPage.Navigation.RemovePage(backPage);
                    }
                }

                // Every popped page is cast to BaseContentPage, so pages pushed here must derive
                // from it for OnDispose to run.
                if (e?.Page != null)
                {
                    ((BaseContentPage)e.Page).OnDispose();
                }
            };

            // Goes through the setter so the bar text colour matches the unsuspended state.
            Suspended = false;
        }

        /// <summary>
        /// ポップ
        /// </summary>
        public async static void PopToRootAsync()
        {
            try
            {
                if (_naviPage == null || _naviPage.Navigation == null || Suspended) return;
                await _naviPage.Navigation.PopToRootAsync();
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }


        /// <summary>
        /// ポップ
        /// </summary>
        public async static void PopAsync()
        {
            try
            {
                if (_naviPage == null || _naviPage.Navigation == null || Suspended) return;
                await _naviPage.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// プッシュ
        /// </summary>
        public static async void PushAsync(Page page)
        {
            try
            {
                if (Suspended) return;
                // Pushing the root page pops back to it instead, so the root never appears twice
                // in the stack.
                if (_rootPage == page)
                {
                    //ルートページは表示させない
                    PopToRootAsync();
                    return;
                }

                if (_naviPage == null || _naviPage.Navigation == null)
                {
                    // Rebuilds the navigation page around the stored root page if it is missing.
                    Initialize(_rootPage);
                }
                // A page of the same type as the top page is not pushed, so repeated taps do not
                // stack duplicates. This reads the last entry of the stack, so the stack must not
                // be empty.
                if (_naviPage.Navigation.NavigationStack.LastOrDefault().GetType() == page.GetType()) return;
                await _naviPage.Navigation.PushAsync(page);
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        public static int NavigationStackCount()
        {
            try
            {
                // Returns 0 when navigation is not set up or when reading the count fails.
                if (_naviPage == null || _naviPage.Navigation == null || _naviPage.Navigation.NavigationStack == null)
                {
                    return 0;
                }
                else
                {
                    return _naviPage.Navigation.NavigationStack.Count();
                }

            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return 0;
            }
        }
    }
}
