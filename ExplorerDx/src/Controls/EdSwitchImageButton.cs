/*
 * Switch image button with a transparent background and border, no margin or padding, and corner
 * radius 5, whose images are scaled to fit whole without cropping.
 */
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    [System.Diagnostics.DebuggerStepThrough]
    public class EdSwitchImageButton : SharedLibrary.Controls.BaseSwitchImageButton
    {
        public EdSwitchImageButton()
        {
            this.BackgroundColor = global::Xamarin.Forms.Color.Transparent;
            this.BorderColor = global::Xamarin.Forms.Color.Transparent;
            this.Margin = new Thickness(0);
            this.Padding = new Thickness(0);
            this.CornerRadius = 5;
            this.Aspect = Aspect.AspectFit;
        }
    }
}
