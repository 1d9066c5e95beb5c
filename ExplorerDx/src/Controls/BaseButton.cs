/*
 * Makes a button with the app's shared look: bold white medium-size text on the main color,
 * stretched across with side margins, and a height derived from the font size on each platform.
 */
using ExplorerDx.Models;
using System.Diagnostics;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    [DebuggerStepThrough]
    public class BaseButton : Button
    {

        public BaseButton()
        {
            FontSize = Device.GetNamedSize(NamedSize.Medium, this);
            HorizontalOptions = LayoutOptions.FillAndExpand;
            TextColor = Color.White;
            FontAttributes = FontAttributes.Bold;
            BackgroundColor = Common.MainColor;

            Margin = new Thickness(10, 5, 10, 5);
            // Height is the font size plus 20 on iOS or plus 25 on Android; for example, a font
            // size of 17 gives 37 or 42. Other platforms keep the default height.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    HeightRequest = FontSize + 20;
                    break;
                case Device.Android:
                    HeightRequest = FontSize + 25;
                    break;
                default:
                    break;
            }
        }
    }
}
