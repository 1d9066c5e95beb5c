/*
 * Hosts the Xamarin.Forms application on Android and registers the activity for file pick and
 * content-get intents. OnCreate installs global exception hooks, initializes Forms, barcode
 * scanning, ads and Flurry analytics, then derives a start path from the launching intent and
 * hands it to App. Results from started activities either log the all-files permission outcome or
 * pass a picked file's local path to App, downloading the file first when no local path resolves.
 * OnDestroy releases the in-app purchase service before the base teardown runs.
 */
using System;

using Android.App;

using Android.Content;

using Android.Content.PM;

using Android.OS;

using Android.Runtime;

using Android.Util;

using ExplorerDx.Droid.Models;

using ExplorerDx.Droid.Services;

using ExplorerDx.Library.Utility;

using ExplorerDx.Models.ConstantValues;

using Flurry.Analytics;

using Java.IO;

using System.Threading.Tasks;

using Xamarin.Forms.Platform.Android;

using Zalsario.AdMob.Forms.Android;

using Zalsario.AdMob.Forms;

using Application = Android.App.Application;

namespace ExplorerDx.Droid

{

    [Preserve(Conditional = true)]

    [Activity(Label = "ExplorerDx", Icon = "@drawable/icon", Theme = "@style/MyTheme", ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize), Name = "com.CynoNia.ExplorerDx.MainActivity", Exported = true, ScreenOrientation = ScreenOrientation.Portrait)]

    [IntentFilter(new[] { Intent.ActionPick }, Categories = new[] { Intent.CategoryDefault }, DataScheme = "file")]

	[IntentFilter(
		new[] { Intent.ActionGetContent }, 
		Categories = new[] { Intent.CategoryDefault, Intent.CategoryOpenable }, 
		DataMimeType = @"*/*"
		)]

    public class MainActivity : FormsAppCompatActivity

    {

        #region Override Methods

        protected override void OnCreate(Bundle bundle)

        {

            // Any failure during startup is logged rather than rethrown, so a failed step skips
            // everything after it, including LoadApplication.
            try

            {

                // Recorded before any initialization, so the stored start time includes the setup
                // work below.
                App.StartTime = DateTime.Now;



                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

                TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

                // Marks every exception raised through the Android runtime as handled, so the
                // runtime does not rethrow it.
                AndroidEnvironment.UnhandledExceptionRaiser += (s, e) =>

                {

                    e.Handled = true;

                };

                // Assigned before base.OnCreate, because the AppCompat base reads the toolbar
                // layout while the activity is being created.
                ToolbarResource = Resource.Layout.toolbar;



                base.OnCreate(bundle);

                // Flags take effect only when set before Forms.Init.
                global::Xamarin.Forms.Forms.SetFlags("FastRenderers_Experimental");

                global::Xamarin.Forms.Forms.Init(this, bundle);

                ZXing.Net.Mobile.Forms.Android.Platform.Init();

                // Keeps a static reference to this activity so other code can reach the current
                // Android context.
                ExplorerDx.Droid.Models.Forms.MainActivity = this;

                AdBannerRenderer.Init();

				CrossAdmobManager.Init("ca-app-pub-0000000000000000/0000000000", "ExplorerDx_Android_Interstitial");

				FlurryInitialize();



                var intent = Intent;

                string action = intent.Action;

                string path = string.Empty;

                // Only pick and get-content launches set a path; for any other action, App
                // receives an empty string.
                switch (action)

                {

                    case Intent.ActionPick:

                    case Intent.ActionGetContent:

                        if (intent.Data != null)

                        {

                            path = intent.Data.ToString();

                        }



                        if (intent.HasExtra("filepath"))

                        {

                            path = intent.GetStringExtra("filepath");

                        }

                        // An empty or missing path falls back to the root, "/".
                        if (string.IsNullOrEmpty(path))

                        {

                            path = "/";

                        }

                        break;

                }

                LoadApplication(new App(path));



            }

            catch (Exception ex)

            {

                ExplorerDx.Library.Utility.LogUtility.OutPutError(ex);



            }

        }



        // Initializes Forms again with an empty bundle before logging the unhandled exception's
        // details as critical.
        void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)

        {

            Bundle bundle = new Bundle();

            global::Xamarin.Forms.Forms.Init(this, bundle);

            LogUtility.OutPutCritical(e.ToString());

        }

        private static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)

        {

            Bundle bundle = new Bundle();

            // Static handler, so it initializes Forms with the application context rather than
            // this activity.
            global::Xamarin.Forms.Forms.Init(global::Android.App.Application.Context, bundle);

            LogUtility.OutPutCritical(e.Exception);

        }



        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)

        {

            ZXing.Net.Mobile.Forms.Android.PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);

        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)

        {

            try

            {

                base.OnActivityResult(requestCode, resultCode, data);

                // The result of the all-files access request is only logged, and no file is
                // processed for it.
                if (requestCode == RequestCode.AllFilePermission)

                {

                    LogUtility.OutPutInfo($"StartActivityForResult ActionManageAllFilesAccessPermission{resultCode.ToString()}");

                    return;

                }



                // A picked file is handled only when the result is Ok and a data URI is present.
                if (resultCode == Result.Ok && data != null && data.Data != null)

                {

                    // A local path is tried first. When it comes back null or empty, the content
                    // is downloaded from the cloud and the downloaded file's absolute path is used
                    // instead.
                    string selFilePath = Services.ImageService.GetSelectedFilePath(this, data);

                    if (!string.IsNullOrEmpty(selFilePath))

                    {

                        App.SetPickupImageSource(selFilePath);

                        return;

                    }

                    selFilePath = ImageService.DownloadFileOnCloud(this, data.Data).AbsolutePath;

                    App.SetPickupImageSource(selFilePath);

                }

            }

            catch (System.Exception ex)

            {

                LogUtility.OutPutError(ex);

            }

        }



        protected override void OnDestroy()

        {

            try

            {

                // Cast to the concrete InAppService to reach its OnDestroy, which runs before the
                // base activity teardown.
                if (App.InAppService != null)

                {

                    (App.InAppService as InAppService).OnDestroy();

                }



            }

            catch (System.Exception ex)

            {

                LogUtility.OutPutError(ex);

            }

            // Kept outside the try block so base teardown runs even if releasing the service
            // throws.
            base.OnDestroy();

        }



        #endregion



        #region Private Method

        // Enables Flurry logging of events at Info level, then starts the agent with this activity
        // as context. Failures are logged and do not stop startup.
        private void FlurryInitialize()

        {

            try

            {

                FlurryAgent.SetLogEnabled(true);

                FlurryAgent.SetLogEvents(true);

                FlurryAgent.SetLogLevel(LogPriority.Info);

                FlurryAgent.Init(this, "FLURRY_API_KEY");

            }

            catch (System.Exception ex)

            {

                LogUtility.OutPutError(ex);

            }

        }

        private void GetFacebookHash()

        {



        }

        #endregion

        // This override and the lifecycle overrides that follow only forward to the base
        // implementation.
        protected override void OnPause()

        {

            base.OnPause();

        }

        protected override void OnPostResume()

        {

            base.OnPostResume();

        }

        protected override void OnResume()

        {

            base.OnResume();

        }

        protected override void OnStart()

        {

            base.OnStart();

        }

        protected override void OnStop()

        {

            base.OnStop();

        }

        protected override void OnRestart()

        {

            base.OnRestart();

        }

    }

}
