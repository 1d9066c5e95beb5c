/*
 * An image cell with an extra bindable FontFamily property that defaults to the platform's default
 * font family. This class only stores the value.
 */
using ExplorerDx.Models;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    public class BaseImageCell : ImageCell
    {
        public BaseImageCell()
        {
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public static readonly BindableProperty FontFamilyProperty =
        BindableProperty.Create("FontFamily", typeof(string), typeof(BaseImageCell), Font.Default.FontFamily);
    }
}
