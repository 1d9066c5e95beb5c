/*
 * Implements the share service on Android as a no-op: Show takes a title, text and image bytes and
 * returns without doing anything.
 */
using Android.Content;
using ExplorerDx.Services;
using Xamarin.Forms;
using Androids = Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.SharedService))]
namespace ExplorerDx.Droid.Services
{
    using Files = Java.IO;

    public class SharedService : ISharedService
    {
        public void Show(string title, string text, byte[] image)
        {
        }
    }
}
