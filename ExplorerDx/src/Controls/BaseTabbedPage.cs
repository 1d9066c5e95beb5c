/*
 * A tabbed page whose hardware back button pops the shared navigation stack while more than one
 * page is on it, and otherwise uses the default handling. Initialize has an empty body, so the
 * showAd argument changes nothing.
 */
using ExplorerDx.Controller;
using ExplorerDx.Library.Utility;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    public class BaseTabbedPage : TabbedPage
    {
        public BaseTabbedPage()
        {
            Initialize(true);
        }

        public BaseTabbedPage(bool showAd)
        {
            Initialize(showAd);
        }

        private void Initialize(bool showAd)
        {

        }


        /// <summary>
        ///  Override the hardware back button 
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackButtonPressed()
        {
            try
            {
                // Returning true marks the press as handled. If popping fails, the error is logged
                // and the default handling is used.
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
            catch (System.Exception ex)
            {
                LogUtility.OutPutError(ex);
                return base.OnBackButtonPressed();
            }

        }
    }
}
