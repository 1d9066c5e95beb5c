/*
 * Plays a video in a single full-screen VideoView, held in a static field that all instances
 * share. The first call creates the view, adds it over the main activity and sets its source. The
 * view is removed and disposed when playback completes, or three seconds after an error, so the
 * next call builds a new one.
 */
using Android.App;
using Android.Widget;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using System;
using System.IO;
using System.Threading.Tasks;
using Forms = ExplorerDx.Droid.Models.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.VideoService))]
namespace ExplorerDx.Droid.Services
{
    public class VideoService : IVideoService
    {
        private static VideoView _view;

        /// <summary>
        /// Play a video.
        /// </summary>
        /// <param name="filePath"></param>
        public void Play(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return;

            var context = Forms.Context;

            // While a view already exists, filePath is not used again, and the existing video is
            // only restarted.
            if (_view == null)
            {
                _view = new VideoView(context);
                // -1 for both width and height means match parent, so the view fills the activity.
                Forms.MainActivity.AddContentView(_view, new Android.Views.ViewGroup.LayoutParams(-1, -1));

                Android.Net.Uri uri = null;
                // A name without a slash is taken as a raw resource. For intro.mp4, the field
                // Resource.Raw.intro is read by reflection, and its id forms an android.resource
                // URI.
                if (!filePath.Contains("/"))
                {
                    string packageName = context.PackageManager.GetPackageInfo(context.PackageName, 0).PackageName;
                    int resId = (int)typeof(Resource.Raw).GetField(Path.GetFileNameWithoutExtension(filePath)).GetValue(null);
                    uri = Android.Net.Uri.Parse(string.Format("android.resource://{0}/{1}", packageName, resId));
                }
                else
                {
                    uri = Android.Net.Uri.Parse(filePath);
                }

                _view.SetVideoURI(uri);
            }

            _view.Start();

            // Handlers are added on every call, so repeated calls stack them up; only the first
            // of them to run removes the view.
            _view.Error += async (s, e) =>
            {
                await Task.Delay(3000);
                DisposeObject();
            };

            _view.Prepared += (s, e) =>
            {
            };

            _view.Completion += (s, e) =>
            {
                DisposeObject();
            };
        }

        private void DisposeObject()
        {
            if (_view == null) return;

            (_view.Parent as Android.Views.ViewGroup).RemoveView(_view);
            _view.Dispose();
            _view = null;
        }
    }
}
