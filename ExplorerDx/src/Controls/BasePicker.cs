/*
 * A picker with a HorizontalTextAlignment value kept in a plain field rather than a bindable
 * property. This class stores the value but does not apply it.
 */
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    public class BasePicker : Picker
    {
        public BasePicker()
        {
        }

        private TextAlignment _textAlignment;

        public TextAlignment HorizontalTextAlignment
        {
            get
            {
                return _textAlignment;
            }
            set {
                _textAlignment = value;
            }
        }
    }
}
