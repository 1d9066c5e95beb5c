using Android.Content;
using Android.Net;
using Android.OS;
using AndroidX.Core.Content;
using ExplorerDx.Droid.Models;
using ExplorerDx.Services;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.ApplicationService))]
namespace ExplorerDx.Droid.Services
{
    public class ApplicationService : IApplicationService
    {
        /// <summary>
        /// Replies in the same form the caller asked in: a "filepath" extra if the launching intent
        /// carried one, otherwise a content URI from the FileProvider, which the caller may read,
        /// with a wildcard MIME type.
        /// </summary>
        public void ReturnApp(string filePath)
        {
            var activity = (Android.App.Activity)Forms.Context;

            Intent intent = new Android.Content.Intent();
            if (activity.Intent.HasExtra("filepath"))
            {
                intent.PutExtra("filepath", filePath);
            }
            else
            {
                // A file URI that leaves the app throws on Android 7 and later.
                intent.SetDataAndType(FileProvider.GetUriForFile(activity,
                    activity.PackageName + ".fileprovider", new Java.IO.File(filePath)), "*/*");
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            }

            // The pending return state is cleared before Finish so that a later launch does not
            // hand the file back again.
            App.IntentFilePath = string.Empty;
            App.ReturnApp = string.Empty;

            activity.SetResult(Android.App.Result.Ok, intent);

            activity.Finish();
        }

        public void Exit()
        {
            Process.KillProcess(Process.MyPid());
        }

        public void Start(string packageName)
        {
            var activity = (Android.App.Activity)Forms.Context;
            // When the package has no launch intent, the store page for that package is opened
            // instead.
            Intent intent = Forms.Context.PackageManager.GetLaunchIntentForPackage(packageName);
            if (intent == null)
            {
                intent = new Intent(Intent.ActionView);
                intent.SetData(Uri.Parse("market://details?id=" + packageName));
            }
            activity.StartActivity(intent);
        }
        public void Start(System.Uri uri)
        {
            var activity = (Android.App.Activity)Forms.Context;
            // The System.Uri is turned into an Android URI by way of its string form.
            var uriParse = Uri.Parse(uri.ToString());
            var intentView = new Intent(Intent.ActionView, uriParse);
            activity.StartActivity(intentView);
        }
    }
}
