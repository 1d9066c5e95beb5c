using Android.App;
using Android.Content;

namespace ExplorerDx.Droid.Models
{
    /// <summary>
    /// The running activity, for the services.
    /// </summary>
    public static class Forms
    {
        /// <summary>
        /// MainActivity, set when it starts.
        /// </summary>
        public static Activity MainActivity { get; set; }

        /// <summary>
        /// The context of the running activity.
        /// </summary>
        public static Context Context
        {
            get { return MainActivity; }
        }
    }
}
