/*
 * Reads and writes plain text on the system clipboard through the ClipboardManager of the current
 * Forms context.
 */
using Android.Content;
using ExplorerDx.Services;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.ClipBoardService))]
namespace ExplorerDx.Droid.Services
{
    public class ClipBoardService : IClipBoardService
    {
        public string Paste()
        {
            var clipboardManager = (ClipboardManager)ExplorerDx.Droid.Models.Forms.Context.GetSystemService(Context.ClipboardService);

            // Returns only the first item's text, or null when the clipboard holds no clip.
            return clipboardManager.PrimaryClip?.GetItemAt(0).Text;
        }

        public void Copy(string title, string target)
        {
            var clipboardManager = (ClipboardManager)ExplorerDx.Droid.Models.Forms.Context.GetSystemService(Context.ClipboardService);

            // The target text serves as both the clip's label and its content.
            ClipData data = ClipData.NewPlainText(target, target);
            clipboardManager.PrimaryClip = data;
        }
    }
}
