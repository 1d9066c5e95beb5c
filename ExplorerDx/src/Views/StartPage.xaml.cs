/*
 * Builds the app's master-detail shell, with a menu page as master and a navigation page as
 * detail, after the main page has been passed to NavigationController.Initialize. On Android the
 * menu page, main page and title setup start on parallel tasks; elsewhere they run in sequence.
 * Menu selections go through NavigateTo to NavigateToPage, which pushes the page and hides the
 * menu. OnAppearing calls Common.SetFreeMode on Android each time and elsewhere at most once per
 * ten minutes, tracked by a static timestamp shared by all instances.
 */
using ExplorerDx.Controller;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Resources;
using SharedLibrary.Attribute;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using static ExplorerDx.Controller.NavigationController;

namespace ExplorerDx.Views
{
    [Preserve(Conditional = true)]
    public class StartPage : MasterDetailPage
    {
        public MainPage _MainPage = null;
        /// <summary>
        /// Starts 11 minutes in the past so the ten-minute check in OnAppearing passes on the first
        /// appearance: at 12:00 this holds 11:49, the threshold is 11:59, and 12:00 is later.
        /// </summary>
        private static DateTime _lastConfirmDate = DateTimeOffset.Now.LocalDateTime.AddMinutes(-11);

        public StartPage()
        {
            this.Initialize();
        }

        #region Private methods

        private void Initialize()
        {
            try
            {
                MenuPage menu = null;

                if (Device.RuntimePlatform == Device.Android)
                {
                    var menuPageTask = new Task<MenuPage>(() =>
                    {
                        var menuPage = new MenuPage();
                        return menuPage;
                    });
                    var MainPageTask = new Task<MainPage>(() =>
                    {
                        var mainPage = new MainPage();
                        return mainPage;
                    });
                    var titleTask = new Task(() =>
                    {
                        this.SetTitle();
                    });

                    menuPageTask.Start();
                    MainPageTask.Start();
                    titleTask.Start();

                    // Only the two page tasks are waited on, so the title task may still be
                    // running when Initialize returns.
                    menuPageTask.Wait();
                    menu = menuPageTask.Result;

                    MainPageTask.Wait();
                    _MainPage = MainPageTask.Result;
                }
                else
                {
                    menu = new MenuPage();

                    _MainPage = new MainPage();

                    this.SetTitle();
                }

                menu.Menu.ItemSelected += (sender, e) =>
                {
                    try
                    {
                        // A null selection is dropped here rather than passed on, because
                        // NavigateTo would treat null as a request for the main page.
                        if (e.SelectedItem == null)
                        {
                            return;
                        }

                        NavigateTo(e.SelectedItem as MenuItem);
                    }
                    catch (Exception ex)
                    {
                        LogUtility.OutPutError(ex);
                    }
                };

                menu.Menu.SizeChanged += (sender, e) =>
                {
                    if (Common.GetFreeMode())
                    {
                        // In free mode the master pane is pinned at the origin with this page's
                        // width and 50 units less than its height.
                        MasterBounds = new Rectangle(0, 0, Width, Height - 50);
                    }
                };

                // The main page is handed over before Detail is read from NaviPage.
                NavigationController.Initialize(_MainPage);

                this.Master = menu;
                this.Detail = NaviPage;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        private void SetTitle()
        {
            try
            {
                this.Title = "ExplorerDx";
                this.IconImageSource = ImageUtility.FromFile("icon.png");
                this.MasterBehavior = MasterBehavior.SplitOnLandscape;

                NavigationPage.SetHasBackButton(this, true);
                NavigationPage.SetBackButtonTitle(this, AppResources.Back);
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        private void NavigateTo(MenuItem menu)
        {
            try
            {
                Page displayPage = null;

                // The main page is one instance that is reused, while every other target is
                // created anew on each selection and needs a public parameterless constructor.
                if (menu == null || menu.TargetType == typeof(MainPage))
                {
                    displayPage = _MainPage;
                }
                else
                {
                    displayPage = (Page)Activator.CreateInstance(menu.TargetType);
                }

                NavigateToPage(displayPage);
            }
            catch (Exception ex)
            {
                // A failure here is logged with its message and stack trace, and no navigation
                // takes place.
                LogUtility.OutPutError("StartPage.NavigateTo:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // CompareTo returns a positive value only when now is strictly later than the last
            // call plus ten minutes.
            if (Device.RuntimePlatform == Device.Android || DateTimeOffset.Now.LocalDateTime.CompareTo(_lastConfirmDate.AddMinutes(10)) > 0)
            {
                Common.SetFreeMode();
                _lastConfirmDate = DateTimeOffset.Now.LocalDateTime;
            }
        }

        #endregion Private methods

        #region Public methods

        public void NavigateToPage(Page pg)
        {
            PushAsync(pg);

            // Hides the master pane once the chosen page has been pushed.
            this.IsPresented = false;
        }

        #endregion Public methods
    }
}
