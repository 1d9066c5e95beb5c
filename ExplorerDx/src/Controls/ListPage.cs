/*
 * A content page whose content starts as an empty vertical BaseStackLayout that fills the height;
 * the bool constructor passes showAd on to BaseContentPage.
 */
using System;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    public class ListPage : BaseContentPage
    {
        public ListPage():base()
        {
            base.Content = new BaseStackLayout() { VerticalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical };
        }
        public ListPage(Boolean showAd) : base(showAd)
        {
            base.Content = new BaseStackLayout() { VerticalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical };
        }
    }
}
