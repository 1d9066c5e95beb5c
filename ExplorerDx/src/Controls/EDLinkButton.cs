/*
 * Link button whose click opens Url through the platform browser service and then pushes Page onto
 * navigation. It does both when both are set and nothing when neither is. IsDisabled is raised
 * while the click runs and lowered in the finally block, even on the early return.
 */
using ExplorerDx.Controller;
using ExplorerDx.Services;
using System;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    /// <summary>
    /// リンクボタン
    /// </summary>
    public class EDLinkButton : SharedLibrary.Controls.BaseLinkButton
    {
        public EDLinkButton()
        {
        }

        /// <summary>
        /// クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnClicked(object sender, EventArgs e)
        {
            if (this.IsEnabled == false)
            {
                return;
            }

            try
            {
                this.IsDisabled = true;

                if (string.IsNullOrEmpty(this.Url) && this.Page == null)
                {
                    return;
                }

                if (string.IsNullOrEmpty(this.Url) == false)
                {
                    string browserAppName = string.Empty;

                    DependencyService.Get<ExplorerDx.Services.IWebBrowserService>().Open(new Uri(this.Url), browserAppName);
                }

                if (this.Page != null)
                {
                    // PushAsync is not awaited, so the finally block runs as soon as the push has
                    // started.
                    NavigationController.PushAsync(Page);
                }
            }
            finally
            {
                this.IsDisabled = false;
            }
        }
    }
}
