/*
 * Shows and hides a loading indicator made of a ContentView and an optional Frame. When a page and
 * a RelativeLayout are set, it centres the view in the visible part of that layout before showing
 * it. HideIndicator only turns visibility off.
 */
using Xamarin.Forms;

namespace ExplorerDx.Controller
{
    public class IndicatorUtility
    {
        public Xamarin.Forms.ContentPage Page { get; set; }

        public Xamarin.Forms.ScrollView ScrollView { get; set; }

        public Xamarin.Forms.RelativeLayout RelativeLayout { get; set; }

        public Xamarin.Forms.ContentView View { get; set; }

        public Xamarin.Forms.Frame Frame { get; set; }

        private Xamarin.Forms.Page MyPage { get; set; }

        public void ShowIndicator()
        {
            // Positioning also reads View, so View must be set whenever Page and RelativeLayout
            // are.
            if (Page != null && RelativeLayout != null)
            {
                double dHeight = RelativeLayout.Height / 2;
                double dWidth = RelativeLayout.Width / 2;
                double scrollViewHeight = 0;
                double viewHeight = View.Height / 2;
                double viewWidth = View.Width / 2;

                if (ScrollView != null)
                {
                    // With a scroll view the centre comes from half the page height plus the
                    // current scroll offset, which keeps the indicator in sight. Example: page
                    // height 700, ScrollY 500 and view height 60 give a top of 350 + 500 - 30 =
                    // 820.
                    dHeight = Page.Height / 2;
                    scrollViewHeight = ScrollView.ScrollY;
                }
                // Sizes read as negative before layout has run, and these fallbacks keep the
                // computed position on screen.
                if (dHeight < 0)
                {
                    dHeight = 150;
                }
                if (dWidth < 0)
                {
                    dWidth = Page.Width / 2 - 10 - 60;
                }
                if (scrollViewHeight < 0)
                {
                    scrollViewHeight = 0;
                }
                if (viewHeight < 0)
                {
                    viewHeight = 0;
                }
                if (viewWidth < 0)
                {
                    viewWidth = 0;
                }

                RelativeLayout.SetBoundsConstraint(View
                , Xamarin.Forms.BoundsConstraint.FromExpression(() => new Rectangle(dWidth - viewWidth, dHeight + scrollViewHeight - viewHeight, View.Width, View.Height))
                );
            }
            if (View != null)
            {
                View.IsVisible = true;
            }
            if (Frame != null)
            {
                Frame.IsVisible = true;
            }

        }

        public void HideIndicator()
        {
            if (View != null)
            {
                View.IsVisible = false;
            }
            if (Frame != null)
            {
                Frame.IsVisible = false;
            }

        }
    }
}
