/*
 * Shows short toast messages, using an activity and a context kept in static fields that every
 * instance shares.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using ExplorerDx.Services;
using Forms = ExplorerDx.Droid.Models.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.ToastService))]
namespace ExplorerDx.Droid.Services
{
    public class ToastService : IToastService
    {
        private static Activity _activity;
        private static Context _context;

        public ToastService() { }

        /// <summary>
        /// Overwrites the shared activity and context for all instances, including ones created
        /// through the parameterless constructor.
        /// </summary>
        public ToastService(Activity act, Context ctx)
        {
            _activity = act;
            _context = ctx;
        }

        public void Show(string message)
        {
            if (_activity != null)
            {
                // When an activity is known, the toast is posted to its UI thread; otherwise it is
                // shown on the calling thread.
                _activity.RunOnUiThread(() => ShowMessage(message, GravityFlags.Bottom));
            }
            else
            {
                ShowMessage(message, GravityFlags.Bottom);
            }
        }

        private void ShowMessage(string message, GravityFlags flag)
        {
            // The context is chosen in this order: the stored context, then the activity, then the
            // application context. The choice is kept for later calls.
            if (_activity != null && _context == null) _context = _activity;
            if (_context == null) _context = Android.App.Application.Context;

            Android.Widget.Toast toast = Android.Widget.Toast.MakeText(_context, message, ToastLength.Short);
            toast.Show();
        }
    }
}
