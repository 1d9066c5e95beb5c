/*
 * A label with a bindable two-way UseAnimation flag that defaults to true. The constructor that
 * takes a flag sets it, and this class only stores it.
 */
using ExplorerDx.Models;
using System.Diagnostics;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    [DebuggerStepThrough]
    public class BaseLabel : Label
    {

        public BaseLabel()
        {
        }
        public BaseLabel(bool useAnimation)
        {
            UseAnimation = useAnimation;
        }

        public bool UseAnimation
        {
            get { return (bool)GetValue(UseAnimationProperty); }
            set { SetValue(UseAnimationProperty, value); }
        }

        public static BindableProperty UseAnimationProperty = BindableProperty.Create("UseAnimation", typeof(bool), typeof(BaseLabel), true, BindingMode.TwoWay);

    }
}
