/*
 * Shows the AndroidX splash screen at launch and then opens MainActivity. Both OnCreate overloads
 * install the splash screen before calling the base OnCreate. OnResume starts a background task
 * that waits one second and then starts MainActivity. NoHistory removes the splash activity once
 * the user leaves it.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.SplashScreen;
using ExplorerDx.Services;
using Xamarin.Forms;

namespace ExplorerDx.Droid
{
    //Splash画面の表示およびshortcutパスの実行開始
    //Splashスクリーンの実装 [Android12対応]

    // Launchers or to external applications
    [Activity(Theme = "@style/MyTheme.Splash",
        MainLauncher = true,
        Name = "com.CynoNia.ExplorerDx.SplashActivity",
        Exported = true,
        NoHistory = true)]
    public class SplashActivity : AppCompatActivity
    {
        static readonly string TAG = "X:" + typeof(SplashActivity).Name;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            // InstallSplashScreen has to run before base.OnCreate so the splash theme is replaced
            // at the right point.
            SplashScreen.InstallSplashScreen(this);

            base.OnCreate(savedInstanceState);

            Log.Debug(TAG, "SplashActivity.OnCreate");
        }

        //起動時のImage画像を作成しなくても、splash画面が使われる。
        public override void OnCreate(Bundle? savedInstanceState, PersistableBundle? persistentState)
        {
            SplashScreen.InstallSplashScreen(this);

            base.OnCreate(savedInstanceState, persistentState);

            Log.Debug(TAG, "SplashActivity.OnCreate");
        }

        //Launchの初回起動時に、やりたい動作を追加している。StartupWork
        //メインスレッドが呼ばれる時は、splashスレッド終了後に開始されている。
        protected override void OnResume()
        {
            base.OnResume();

            // Every resume starts a new task, so MainActivity is launched again each time this
            // activity resumes.
            Task startupWork = new Task(() => { SimulateStartup(); });
            startupWork.Start();
        }

        /// <summary>
        /// The wrapping Task completes at the first await; starting MainActivity happens after the
        /// one-second delay.
        /// </summary>
        async void SimulateStartup()
        {
            Log.Debug(TAG, "Performing some startup work that takes a bit of time.");
            await Task.Delay(1000); //Simulate a bit of startup work.
            Log.Debug(TAG, "Startup work is finished - starting MainActivity.");
            StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
        }
    }
}
