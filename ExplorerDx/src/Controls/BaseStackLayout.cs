/*
 * A stack layout whose constructor sets margin and padding to zero. If setting them fails, the
 * error is logged rather than thrown; spacing and orientation keep the StackLayout defaults.
 */
using ExplorerDx.Library.Utility;
using System.Diagnostics;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    [DebuggerStepThrough]
    public class BaseStackLayout : StackLayout
    {
        public BaseStackLayout()
        {
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                Margin = new Thickness(0, 0, 0, 0);
                Padding = new Thickness(0, 0, 0, 0);
            }
            catch (System.Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }
    }
}
