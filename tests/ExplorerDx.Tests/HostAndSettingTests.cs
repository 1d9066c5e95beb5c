/*
 * Drives the app's host list, host editor, settings, log and version pages through AppHost, the
 * way a user would, and checks both the screen and the saved settings. Host tests begin from an
 * empty FTP host list by clearing FtpSettings and saving it before the list opens. Restart drops
 * the settings held in memory, so any check after it reads what was saved. Every UI read or write
 * runs through OnMain, and each step waits for the page or button state that shows the app has
 * finished the step before.
 */
using System.IO;
using System.Linq;
using ExplorerDx.ViewModels;
using ExplorerDx.Views;
using Xamarin.Forms;
using Xunit;
using static ExplorerDx.Tests.AppHost;
using AppResources = ExplorerDx.Resources.AppResources;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// Saved hosts, settings, logs and the version page, from the launcher.
    /// </summary>
    public class HostAndSettingTests
    {
        /// <summary>Starts the app with no saved FTP host and opens the FTP host list.</summary>
        private static HostListPage OpenFtpHosts()
        {
            Start();
            OnMain(() =>
            {
                // The settings are cleared and saved on the main thread before the list opens, so
                // the list loads no hosts left behind by an earlier test.
                App.Settings.FtpSettings = null;
                DependencyService.Get<Services.ISettingService>().Save(App.Settings);
            });
            return OpenHosts("btnFtp");
        }

        private static HostListPage OpenHosts(string button)
        {
            Click(WaitFor(() => CurrentPage as MainPage), button);
            var list = WaitFor(() => CurrentPage as HostListPage);
            // An enabled add button shows that the list has finished loading, so the tests click
            // only after that.
            WaitFor(() => list.FindByName<Button>("btnAdd").IsEnabled);
            return list;
        }

        /// <summary>
        /// Copies the host list on the main thread and gives the caller a snapshot of it.
        /// </summary>
        private static HostInfo[] Hosts(HostListPage list) => OnMain(() => list.HostList.ToArray());

        private static void Fill(HostPage page, string host, string ip, string user, string password, string port)
        {
            OnMain(() =>
            {
                // Guest mode is turned off first, so that the user and password fields are checked
                // and saved.
                page.FindByName<Switch>("swGuest").IsToggled = false;
                page.FindByName<Entry>("txtHostName").Text = host;
                page.FindByName<Entry>("txtIP").Text = ip;
                page.FindByName<Entry>("txtUserName").Text = user;
                page.FindByName<Entry>("txtPassword").Text = password;
                page.FindByName<Entry>("txtPort").Text = port;
            });
        }

        /// <summary>
        /// Adds one host through the editor and returns to the list; the default port 2121 passes
        /// the port check.
        /// </summary>
        private static HostPage AddHost(HostListPage list, string host, string ip, string port = "2121")
        {
            Click(list, "btnAdd");
            var page = WaitFor(() => CurrentPage as HostPage);
            Fill(page, host, ip, "user", "pass", port);
            Click(page, "btnSave");
            // Saving shows the same confirmation message the settings page uses, and the alert
            // must be answered before the app goes on.
            Assert.Equal(OnMain(() => AppResources.SettingPageAlertMessage1), AnswerAlert().Message);
            // The back button leaves the editor; the wait then needs the list back on top,
            // enabled, and showing the new host.
            OnMain(() => Xamarin.Forms.Application.Current.MainPage.SendBackButtonPressed());
            WaitFor(() => CurrentPage == list && list.FindByName<Button>("btnAdd").IsEnabled && list.HostList.Any(h => h.HostName == host));
            return page;
        }

        [Fact]
        public void AddHost_ShowsInTheList_AndKeepsItsPortAfterRestart()
        {
            var list = OpenFtpHosts();
            AddHost(list, "server", "127.0.0.1", "2121");
            Assert.Equal(new[] { "server" }, Hosts(list).Select(h => h.HostName));

            // After Restart the host is read back from the saved preferences, so the port 2121
            // must survive the round trip; the URL is built from the host name and port, not from
            // the IP.
            Restart();
            list = OpenHosts("btnFtp");
            // SingleOrDefault gives null until the list has loaded, so WaitFor keeps retrying;
            // more than one host would throw.
            var host = WaitFor(() => list.HostList.SingleOrDefault());
            Assert.Equal(("server", "127.0.0.1", "user", 2121), (host.HostName, host.IP, host.UserName, host.Port));
            Assert.Equal("ftp://server:2121/", host.Url());
        }

        [Fact]
        public void HostPage_FillsTheIpFromTheName_AndRefusesWhatIsNotValid()
        {
            var list = OpenFtpHosts();
            Click(list, "btnAdd");
            var page = WaitFor(() => CurrentPage as HostPage);

            OnMain(() => page.FindByName<Entry>("txtHostName").Text = "localhost");
            // Leaving the name box makes the page look up the name, and the IP it shows must be
            // one of the addresses DNS gives for localhost.
            Unfocus(page.FindByName<Entry>("txtHostName"));
            var ip = OnMain(() => page.FindByName<Entry>("txtIP").Text);
            Assert.Contains(ip, System.Net.Dns.GetHostEntry("localhost").AddressList.Select(a => a.ToString()));

            // Each wrong field lists its message; nothing is saved.
            var cases = new[]
            {
                ("", "127.0.0.1", "u", "p", "21", AppResources.ValidateHostName),
                ("h", "127.0.1", "u", "p", "21", AppResources.ValidateIpAddressFormat),
                ("h", "127.0.0.1", "u", "p", "40000", AppResources.ValidatePortFormat),
                ("h", "127.0.0.1", "u", "p", "0", AppResources.ValidatePortFormat),
                ("h", "127.0.0.1", "", "p", "21", AppResources.ValidateUserName),
                ("h", "127.0.0.1", "u", "", "21", AppResources.ValidatePassword),
            };
            // Each case fills every field and saves; the error label shows that field's message
            // with a leading asterisk. Ports 0 and 40000 both fail, and "127.0.1" has only three
            // parts.
            foreach (var (host, address, user, password, port, message) in cases)
            {
                Fill(page, host, address, user, password, port);
                Click(page, "btnSave");
                Assert.Equal("*" + message, OnMain(() => page.FindByName<Label>("lblError").Text));
            }
            // No case passed the checks, so FtpSettings is still null, as OpenFtpHosts left it.
            Assert.Null(OnMain(() => App.Settings.FtpSettings));

            // A new host starts as a guest, who needs no user or password.
            Fill(page, "h", "127.0.0.1", "", "", "21");
            // With guest on, an empty user and password are accepted, and exactly one host is
            // saved.
            OnMain(() => page.FindByName<Switch>("swGuest").IsToggled = true);
            Click(page, "btnSave");
            AnswerAlert();
            Assert.Single(OnMain(() => App.Settings.FtpSettings));
        }

        [Fact]
        public void EditAndDeleteHosts_ChangeTheListAndTheSettings()
        {
            var list = OpenFtpHosts();
            AddHost(list, "one", "10.0.0.1");
            AddHost(list, "two", "10.0.0.2");

            // Context actions are found by their localized text, and the resources are read on the
            // main thread.
            RowAction(CellOf(list.FindByName<ListView>("lvResult"), Hosts(list)[0]), OnMain(() => AppResources.Edit));
            var page = WaitFor(() => CurrentPage as HostPage);
            OnMain(() => page.FindByName<Entry>("txtHostName").Text = "first");
            Click(page, "btnSave");
            AnswerAlert();
            OnMain(() => Xamarin.Forms.Application.Current.MainPage.SendBackButtonPressed());
            // The renamed host keeps its place, so the list must read first and then two.
            WaitFor(() => CurrentPage == list && Hosts(list).Select(h => h.HostName).SequenceEqual(new[] { "first", "two" }));

            // Deleting asks first; the alert is answered with accept before the list shrinks.
            RowAction(CellOf(list.FindByName<ListView>("lvResult"), Hosts(list)[0]), OnMain(() => AppResources.Delete));
            AnswerAlert();
            WaitFor(() => Hosts(list).Select(h => h.HostName).SequenceEqual(new[] { "two" }));
            var saved = OnMain(() => App.Settings.FtpSettings);
            Assert.Single(saved);
            // The host is saved as a comma-separated line, and only its leading fields, up to and
            // including the host name, are compared.
            Assert.StartsWith("1,FTP,2121,10.0.0.2,two,", saved[0]);
        }

        [Fact]
        public void FreeMode_AllowsThreeHosts()
        {
            var list = OpenFtpHosts();
            AddHost(list, "a", "10.0.0.1");
            AddHost(list, "b", "10.0.0.2");
            AddHost(list, "c", "10.0.0.3");

            // A fourth add is refused with an alert formatted with the limit 3, and the list stays
            // on top.
            Click(list, "btnAdd");
            var alert = AnswerAlert();
            Assert.Equal(OnMain(() => AppResources.HostListPageLimitTitle), alert.Title);
            Assert.Equal(OnMain(() => string.Format(AppResources.HostListPageLimitMessage, 3)), alert.Message);
            Assert.Same(list, CurrentPage);
        }

        [Fact]
        public void Settings_AreSaved_Clamped_AndLockedInFreeMode()
        {
            Start();
            Click(WaitFor(() => CurrentPage as MainPage), "btnSetting");
            var page = WaitFor(() => CurrentPage as SettingPage);

            // Free mode locks the scan date, the separator and the ignore window.
            Assert.False(OnMain(() => page.FindByName<Switch>("swAddScanDate").IsEnabled));
            Assert.False(OnMain(() => page.FindByName<Picker>("pkCsvSeparator").IsEnabled));
            Assert.False(OnMain(() => page.FindByName<Slider>("slIgnoreTimeOnScan").IsEnabled));

            // A typed interval beyond the slider is clamped to its end.
            var interval = page.FindByName<Entry>("txtIntervalOnScan");
            // SendCompleted makes the entry apply its text; 999999 lies beyond the slider, so the
            // text is set back to the slider's maximum.
            OnMain(() => { interval.Text = "999999"; interval.SendCompleted(); });
            var max = OnMain(() => (int)page.FindByName<Slider>("slIntervalOnScan").Maximum);
            // Separators are stripped before parsing, because the entry may show the number
            // formatted.
            Assert.Equal(max, int.Parse(OnMain(() => interval.Text).Replace(",", "")));

            OnMain(() =>
            {
                page.FindByName<Entry>("txtSaveQrCsvFileName").Text = "scans";
                page.FindByName<Switch>("swShowFolderSize").IsToggled = false;
            });
            Click(page, "btnSave");
            Assert.Equal(OnMain(() => AppResources.SettingPageAlertMessage1), AnswerAlert().Message);

            // After Restart the values come from the saved preferences, including the clamped
            // interval.
            Restart();
            Assert.Equal("scans", OnMain(() => App.Settings.SaveQrCsvFileName));
            Assert.False(OnMain(() => App.Settings.ShowFolderSize));
            Assert.Equal(max, OnMain(() => App.Settings.IntervalOnScan));
        }

        [Fact]
        public void Logs_GoToTodaysFile_OpenOnLogPage_AndAreDeleted()
        {
            Start();
            Click(WaitFor(() => CurrentPage as MainPage), "btnSetting");
            var page = WaitFor(() => CurrentPage as SettingPage);
            var folder = Path.Combine(ExternalStorage, "Documents", "com.CynoNia.ExplorerDx");

            // The logs are deleted first, so opening the log must fail with the not-exists alert
            // whatever an earlier test wrote.
            Click(page, "btnDeltLog");
            AnswerAlert();
            Click(page, "btnOpenLog");
            Assert.Equal("File does not exists.", AnswerAlert().Message);

            OnMain(() => page.FindByName<Switch>("swOutputLog").IsToggled = true);
            Click(page, "btnSave");
            AnswerAlert();
            Library.Utility.LogUtility.OutPutInfo("a line of the log");
            // With logging on and saved, a line written through LogUtility lands in the file named
            // with today's date in yyyyMMdd form.
            var log = Path.Combine(folder, "ExplorerDx_log_" + System.DateTime.Now.ToString("yyyyMMdd") + ".log");
            Assert.Contains("a line of the log", File.ReadAllText(log));

            Click(page, "btnOpenLog");
            var logPage = WaitFor(() => CurrentPage as LogPage);
            // The log page fills its labels after it opens, so the test waits until one of them
            // holds the line.
            WaitFor(() => Texts(logPage).Any(t => t.Contains("a line of the log")));

            OnMain(() => Xamarin.Forms.Application.Current.MainPage.SendBackButtonPressed());
            WaitFor(() => CurrentPage == page);
            // Logging is turned off and saved before the delete, and the folder must then hold no
            // files.
            OnMain(() => page.FindByName<Switch>("swOutputLog").IsToggled = false);
            Click(page, "btnSave");
            AnswerAlert();
            Click(page, "btnDeltLog");
            AnswerAlert();
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void VersionPage_ShowsWhatTheServicesGive()
        {
            Start();
            var start = WaitFor(() => Xamarin.Forms.Application.Current.MainPage as StartPage);
            // The version page is opened through the side menu by selecting the menu item titled
            // Version.
            OnMain(() => ((MenuPage)start.Master).Menu.SelectedItem = ((MenuPage)start.Master).Menu.ItemsSource.Cast<Views.MenuItem>().Single(m => m.Title == "Version"));
            var page = WaitFor(() => CurrentPage as VersionPage);

            var texts = Texts(page);
            Assert.Contains("com.CynoNia.ExplorerDx", texts);
            Assert.Contains("1.0", texts);
            Assert.Contains(Android.OS.Build.Manufacturer, texts);
            // The first supported ABI is searched for in all the label texts joined together, so
            // it may be part of a longer label.
            Assert.Contains(Android.OS.Build.SupportedAbis[0], string.Join(" ", texts));
            Assert.Contains(Java.Lang.JavaSystem.GetProperty("os.arch"), texts);
        }
    }
}
