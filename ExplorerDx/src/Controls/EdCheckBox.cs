/*
 * Check box that adds nothing to the shared base check box.
 */
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    public class EdCheckBox : SharedLibrary.Controls.BaseCheckBox
    {
        public EdCheckBox()
        {
        }
    }
}
