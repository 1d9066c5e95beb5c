/*
 * Base page that sets back-button behaviour, runs network and permission checks, shows an
 * interstitial ad at most once per day in free mode, and adds bottom padding for notched screens.
 * Both constructors run Initialize. OnAppearing repeats the network check on iOS, where Initialize
 * skips it. OnDisappearing copies the ad service's last display time into the saved settings, and
 * Initialize reads that time on later pages to decide whether to show an ad again. The hardware
 * back button pops the shared navigation stack while more than one page is on it.
 */
using ExplorerDx.Controller;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    public class BaseContentPage : ContentPage
    {
        /// <summary>
        /// Set once in Initialize; it gates both showing the ad and saving the ad time in
        /// OnDisappearing.
        /// </summary>
        private bool _isShowAd = false;

        /// <summary>
        /// Returns the base collection itself, so items added through this property appear on the
        /// page.
        /// </summary>
        public new IList<ToolbarItem> ToolbarItems { get { return base.ToolbarItems; } }

        public BaseContentPage()
        {
            Initialize(true);
        }

        public BaseContentPage(bool showAd)
        {
            Initialize(showAd);
        }

        /// <summary>
        /// Called without await from the constructors, so construction finishes before any alert
        /// appears. Any error is logged and shown in an alert titled with the page title.
        /// </summary>
        private async void Initialize(bool showAd)
        {
            try
            {
                NavigationPage.SetHasBackButton(this, true);
                NavigationPage.SetBackButtonTitle(this, ExplorerDx.Resources.AppResources.Back);
                _isShowAd = showAd;
                if (Device.RuntimePlatform == Device.Android)
                {
                    // On Android, the network check and the permission request run at
                    // construction; iOS runs the network check in OnAppearing instead.
                    DoNetworkCheck();
                    DependencyService.Get<IPermissionService>().RequestAllPermission();
                }

                // An ad is considered only in free mode, only for pages created with showAd, and
                // only after the app has run more than once.
                if (ExplorerDx.Models.Common.GetFreeMode() && _isShowAd && App.Settings.ExecCount > 1)
                {
                    // Compares local calendar dates, so an ad last shown yesterday at 23:50 allows
                    // one today, but one shown today at 08:00 does not. The stored time is updated
                    // only in OnDisappearing.
                    if (App.Settings.LastShowAdTime == null || App.Settings.LastShowAdTime.Value.LocalDateTime.Date < DateTimeOffset.Now.LocalDateTime.Date)
                    {
                        DependencyService.Get<IAdmobService>().ShowAdmob();
                        Console.WriteLine($"●BaseContentPage InterstitialAd ShowAdmob");
                    }
                }
                // Notched devices get 23 units of bottom padding; all other devices get none.
                if (Common.HasNotchStyle==true)
                {
                    this.Padding = new Thickness(0, 0, 0, 23);
                }
                else
                {
                    this.Padding = new Thickness(0);
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                await this.DisplayAlert(this.Title, ex.Message, ExplorerDx.Resources.AppResources.OK);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Device.RuntimePlatform == Device.iOS)
            {
                DoNetworkCheck();
            }
        }

        /// <summary>
        /// In free mode with no network, alerts the user; if another page sits below this one, it
        /// also pops back to that page.
        /// </summary>
        private async void DoNetworkCheck()
        {
            if (ExplorerDx.Models.Common.GetFreeMode() && !ExplorerDx.Models.Common.NetworkService.IsNetworkAvailable())
            {
                await this.DisplayAlert(ExplorerDx.Resources.AppResources.ConfirmConnectionTitle, ExplorerDx.Resources.AppResources.ConfirmConnectionMessage1 + Environment.NewLine + ExplorerDx.Resources.AppResources.ConfirmConnectionMessage2, ExplorerDx.Resources.AppResources.OK);
                if (ExplorerDx.Controller.NavigationController.NavigationStackCount() > 1)
                {
                    ExplorerDx.Controller.NavigationController.PopAsync();
                }
            }
        }


        /// <summary>
        ///  Override the hardware back button 
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackButtonPressed()
        {
            try
            {
                // With more than one page on the stack, pops the page and returns true so the
                // press counts as handled; otherwise the default handling applies. PopAsync is not
                // awaited.
                if (NavigationController.NavigationStackCount() > 1)
                {
                    NavigationController.PopAsync();
                    return true;
                }
                else
                {
                    // end of app
                    return base.OnBackButtonPressed();
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return base.OnBackButtonPressed();
            }

        }

        /// <summary>
        /// Empty by default; subclasses override it.
        /// </summary>
        public virtual void OnDispose()
        {
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            try
            {
                // Pages created without ads never update the stored ad time.
                if (!_isShowAd)
                {
                    return;
                }
                var lastDisplayTime = DependencyService.Get<IAdmobService>().LastDisplayTime();
                // Stores the ad service's time only when it is newer than the saved one, so the
                // saved time never moves backwards. This is the value the daily check in
                // Initialize reads.
                if (lastDisplayTime != null && (App.Settings.LastShowAdTime == null || App.Settings.LastShowAdTime.Value.LocalDateTime < lastDisplayTime.Value.LocalDateTime))
                {
                    App.Settings.LastShowAdTime = lastDisplayTime;
                    DependencyService.Get<ISettingService>().Save(App.Settings);
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }
    }
}
