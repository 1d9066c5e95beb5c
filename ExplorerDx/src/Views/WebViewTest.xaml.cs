/*
 * Shows a page whose whole content is a web view that fills the height and loads a fixed address,
 * with a top inset on iOS only.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ExplorerDx.Views
{
	public class WebViewTest : ExplorerDx.Controls.BaseContentPage
	{

		public WebViewTest()
		{
            WebView webView = new WebView {
                Source = "http://www.google.com/",
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var padding = 0.0;

            // iOS gets 20 units of top padding; other platforms keep 0.
            if (Device.RuntimePlatform == Device.iOS)
            {
                padding = 20;
            }

            Padding = new Thickness(0, padding, 0, 0);

            Content = webView;
        }
 
	}
}
