using Xamarin.Forms;

namespace SharedLibrary.Controls
{
    /// <summary>
    /// The base list view.
    /// </summary>
    public class BaseListView : ListView
    {
        public BaseListView()
        {
        }

        public BaseListView(ListViewCachingStrategy strategy) : base(strategy)
        {
        }
    }
}
