using Xamarin.Forms;

namespace SharedLibrary.Controls
{
    /// <summary>
    /// The base check box.
    /// </summary>
    public class BaseCheckBox : CheckBox
    {
        public BaseCheckBox()
        {
        }
    }
}
