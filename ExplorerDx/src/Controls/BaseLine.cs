/*
 * Draws a thin divider: a gray BoxView one unit high with vertical margins. LineColor is an alias
 * that reads and writes the background color.
 */
using ExplorerDx.Models;
using System.Diagnostics;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    [DebuggerStepThrough]
    public class BaseLine : BoxView
    {
        public BaseLine()
        {
            HeightRequest = 1;
            WidthRequest  = 100;
            BackgroundColor = Color.Gray;
            Margin = new Thickness(0, 10, 0, 10);
        }

        public Color LineColor
        {
            get
            {
                return BackgroundColor;
            }
            set
            {
                BackgroundColor = value;
            }
        }
    }
}
