/*
 * Tests launching and leaving the app through AppHost's Start, WaitFor and OnMain helpers. One
 * test checks the top page's buttons, the master menu and its navigation, free mode, and that a
 * second launch raises the saved ExecCount by one. The other checks that the first back press
 * toasts and the second closes the activity.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using ExplorerDx.Views;
using Xamarin.Forms;
using Xunit;
using static ExplorerDx.Tests.AppHost;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// Start and leave the app from the launcher.
    /// </summary>
    public class StartTests
    {
        private static int SavedExecCount()
        {
            var prefs = Path.Combine(Root, "data", "data", "com.CynoNia.ExplorerDx", "shared_prefs", "pref.xml");
            // Reads the int element named ExecCount from the preferences XML; Single throws if
            // that element is missing or appears twice.
            return (int)XElement.Load(prefs).Elements("int").Single(e => (string)e.Attribute("name") == "ExecCount").Attribute("value");
        }

        [Fact]
        public void Start_ShowsTopPageAndMenu_CountsTheLaunch_InFreeMode()
        {
            Start();
            var main = WaitFor(() => CurrentPage as MainPage);
            // Yields null until the preferences file exists, so the first count is read only after
            // it has been written.
            var first = WaitFor(() => File.Exists(Path.Combine(Root, "data", "data", "com.CynoNia.ExplorerDx", "shared_prefs", "pref.xml")) ? (int?)SavedExecCount() : null);

            var visible = OnMain(() => new[] { "btnLocal", "btnLan", "btnFtp", "btnReadQr", "btnReadQr2", "btnReadQrFile", "btnWriteQr", "btnSetting" }
                .All(name => main.FindByName<Button>(name).IsVisible));
            Assert.True(visible);
            Assert.False(OnMain(() => main.FindByName<Button>("btnTestPage").IsVisible));

            var start = OnMain(() => (StartPage)Xamarin.Forms.Application.Current.MainPage);
            var menu = OnMain(() => ((MenuPage)start.Master).Menu.ItemsSource.Cast<Views.MenuItem>().ToList());
            Assert.Equal(new[] { "TopPage", "Local Explorer", "Lan Explorer", "FTP Explorer" }, menu.Take(4).Select(m => m.Title));
            Assert.Equal(typeof(VersionPage), menu.Last().TargetType);

            // Choosing a menu item shows its page.
            OnMain(() => ((MenuPage)start.Master).Menu.SelectedItem = menu.Single(m => m.TargetType == typeof(SettingPage)));
            WaitFor(() => CurrentPage as SettingPage);

            // The purchase service connects and finds no purchase: free mode.
            WaitFor(() => App.InAppService != null && App.InAppService.IsConnected());
            Assert.True(OnMain(() => Models.Common.GetFreeMode()));

            Start();
            // The second Start must raise the saved count by exactly one over the first reading.
            WaitFor(() => SavedExecCount() == first + 1);
        }

        [Fact]
        public void Back_OnTopPage_ToastsFirst_ThenLeaves()
        {
            var activity = Start();
            WaitFor(() => CurrentPage as MainPage);
            // Counting toasts before the press lets the wait spot the new toast regardless of
            // earlier ones.
            var toasts = SystemUi.Toasts.Count;

            OnMain(() => activity.OnBackPressed());
            WaitFor(() => SystemUi.Toasts.Count > toasts);
            Assert.Equal(OnMain(() => Resources.AppResources.BackButtonMessage), SystemUi.Toasts.Last());
            Assert.Contains(activity, ActivityThread.Activities);

            // The second press, made after the toast, removes the activity from the running list.
            OnMain(() => activity.OnBackPressed());
            WaitFor(() => !ActivityThread.Activities.Contains(activity));
        }
    }
}
