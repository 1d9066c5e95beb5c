/*
 * Shows an ad through CrossAdmobManager and reports when one was last shown. The class is
 * registered as a Xamarin.Forms dependency, so shared code reaches it through IAdmobService.
 */
using System;
using Android.Gms.Ads;
using ExplorerDx.Services;
using Xamarin.Forms;
using Zalsario.AdMob.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.AdmobService))]
namespace ExplorerDx.Droid.Services
{
    public class AdmobService : IAdmobService
    {
        /// <summary>
        /// This method is async void, so callers cannot await it. A failure from Show is logged
        /// here rather than thrown.
        /// </summary>
        public async void ShowAdmob()
        {
            try
            {
                await CrossAdmobManager.Current.Show();
            }
            catch (Exception e)
            {
                Library.Utility.LogUtility.OutPutError(e);
            }
        }

        public DateTimeOffset? LastDisplayTime()
        {
            if (CrossAdmobManager.LastDisplayTime == null)
            {
                return null;
            }
            return CrossAdmobManager.LastDisplayTime;
        }
    }
}
