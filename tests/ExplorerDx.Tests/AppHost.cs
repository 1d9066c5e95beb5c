using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// Starts the app as the launcher does, on a device whose storage is a fresh temporary folder,
    /// and drives it on the main thread.
    /// </summary>
    public static class AppHost
    {
        public static string Root { get; private set; }

        public static string ExternalStorage => Path.Combine(Root, "sdcard");

        static AppHost()
        {
            Root = Path.Combine(Path.GetTempPath(), "explorerdx-tests-" + Environment.ProcessId);
            Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", Path.Combine(Root, "sdcard"));
            Environment.SetEnvironmentVariable("ANDROID_DATA", Path.Combine(Root, "data"));
        }

        /// <summary>Starts the app with the intent the launcher gives; the app is stopped first
        /// if it runs.</summary>
        public static Activity Start(string action = null, string data = null, params (string Key, string Value)[] extras)
        {
            Stop();
            Launcher.AppLauncher.Start(Launcher.AppLauncher.CreateIntent(action, data, extras.ToDictionary(e => e.Key, e => e.Value)));
            return WaitFor(() => ActivityThread.Activities.OfType<ExplorerDx.Droid.MainActivity>().FirstOrDefault());
        }

        /// <summary>Starts the app as a new process would: what it keeps in memory is gone and the
        /// settings are read again from the saved preferences.</summary>
        public static Activity Restart()
        {
            Stop();
            typeof(App).GetField("_settings", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            return Start();
        }

        /// <summary>Leaves a text box, as the user moving to the next one does.</summary>
        public static void Unfocus(VisualElement element) => OnMain(() =>
        {
            var key = (BindablePropertyKey)typeof(VisualElement).GetField("IsFocusedPropertyKey", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(null);
            ((IVisualElementController)element).SetValueFromRenderer(key, true);
            ((IVisualElementController)element).SetValueFromRenderer(key, false);
        });

        /// <summary>The entries a file list page (local, LAN, FTP) shows.</summary>
        public static ViewModels.FileInfo[] Listed(Page page) => OnMain(() =>
            (page.FindByName<ListView>("lvResult").ItemsSource as System.Collections.Generic.IEnumerable<ViewModels.FileInfo>)?.ToArray() ?? new ViewModels.FileInfo[0]);

        public static string[] Names(Page page) => Listed(page).Select(f => f.FileName).ToArray();

        public static ViewModels.FileInfo Item(Page page, string name) => Listed(page).Single(f => f.FileName == name);

        public static Cell Row(Page page, string name) => CellOf(page.FindByName<ListView>("lvResult"), Item(page, name));

        /// <summary>From the top page: Local, showing the folder.</summary>
        public static ExplorerDx.Views.LocalListPage Local(string folder)
        {
            Click(WaitFor(() => CurrentPage as ExplorerDx.Views.MainPage), "btnLocal");
            var page = WaitFor(() => CurrentPage as ExplorerDx.Views.LocalListPage);
            WaitFor(() => page.FindByName<Button>("btnToUp").IsEnabled);
            Show(page, folder);
            return page;
        }

        /// <summary>Ticks every entry in Check mode and runs a toolbar item (Copy, Cut) on them.</summary>
        public static void TickAll(Page page, string action) => Tick(page, action, Names(page));

        /// <summary>Ticks the named entries in Check mode and runs a toolbar item on them.</summary>
        public static void Tick(Page page, string action, params string[] names)
        {
            Toolbar(page, OnMain(() => Resources.AppResources.Check));
            foreach (var name in names)
                OnMain(() => Item(page, name).IsDeleting = true);
            Toolbar(page, action);
        }

        /// <summary>A fresh folder under root with file.txt and a folder holding deep.txt.</summary>
        public static string MakeTree(string root, string name, string folderName)
        {
            var folder = Path.Combine(root, name);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(Path.Combine(folder, folderName));
            File.WriteAllText(Path.Combine(folder, "file.txt"), "remote");
            File.WriteAllText(Path.Combine(folder, folderName, "deep.txt"), "deep");
            return folder;
        }

        /// <summary>Types a folder into a file list page and searches it.</summary>
        public static void Show(Page page, string folder)
        {
            OnMain(() => page.FindByName<Entry>("txtDir").Text = folder);
            Click(page, "btnSearch");
            WaitFor(() => page.FindByName<Entry>("txtDir").Text == folder.Replace('\\', '/') && page.FindByName<Button>("btnToUp").IsEnabled);
        }

        /// <summary>Waits until the page lists these entries and takes input again.</summary>
        public static void WaitListed(Page page, params string[] names) =>
            WaitFor(() => Names(page).SequenceEqual(names) && page.FindByName<Button>("btnToUp").IsEnabled);

        /// <summary>From the top page: the host list of a protocol, "+", the host filled in and
        /// saved, Connect; waits until the connection has listed its first folder or failed.</summary>
        public static T ConnectHost<T>(string mainButton, string name, string user, string password, int? port = null, bool passive = false) where T : Page
        {
            Click(WaitFor(() => CurrentPage as ExplorerDx.Views.MainPage), mainButton);
            var list = WaitFor(() => CurrentPage as ExplorerDx.Views.HostListPage);
            WaitFor(() => list.FindByName<Button>("btnAdd").IsEnabled);
            Click(list, "btnAdd");
            var host = WaitFor(() => CurrentPage as ExplorerDx.Views.HostPage);
            OnMain(() =>
            {
                host.FindByName<Switch>("swGuest").IsToggled = false;
                host.FindByName<Entry>("txtHostName").Text = name;
                host.FindByName<Entry>("txtIP").Text = "127.0.0.1";
                host.FindByName<Entry>("txtUserName").Text = user;
                host.FindByName<Entry>("txtPassword").Text = password;
                if (port != null)
                    host.FindByName<Entry>("txtPort").Text = port.ToString();
                host.FindByName<Switch>("swPassiveMode").IsToggled = passive;
            });
            Click(host, "btnSave");
            AnswerAlert();
            Click(host, "btnConnect");
            var page = WaitFor(() => CurrentPage as T);
            WaitFor(() => page.FindByName<Button>("btnConnect").IsVisible || (Listed(page).Length > 0 && page.FindByName<Button>("btnToUp").IsEnabled));
            return page;
        }

        /// <summary>Every label text on the page.</summary>
        public static string[] Texts(Element root) => OnMain(() =>
        {
            var texts = new System.Collections.Generic.List<string>();
            void Walk(Element e)
            {
                if (e is Label label && label.Text != null) texts.Add(label.Text);
                foreach (var child in ((IElementController)e).LogicalChildren) Walk(child);
            }
            Walk(root);
            return texts.ToArray();
        });

        public static void Stop()
        {
            foreach (var alert in PlatformDialogs.Pending)
                switch (alert)
                {
                    case AlertArguments a: a.SetResult(false); break;
                    case ActionSheetArguments a: a.SetResult(null); break;
                    case PromptArguments a: a.SetResult(null); break;
                }
            foreach (var dialog in SystemUi.Dialogs)
                dialog.Press(false);
            if (ActivityThread.Activities.Count > 0)
                Launcher.AppLauncher.Stop();
        }

        /// <summary>Runs on the main thread and returns what the function gives.</summary>
        public static T OnMain<T>(Func<T> func)
        {
            T result = default;
            ActivityThread.Invoke(() => result = func());
            return result;
        }

        public static void OnMain(Action action) => ActivityThread.Invoke(action);

        /// <summary>Waits until the function gives a value that is not null or false.</summary>
        public static T WaitFor<T>(Func<T> func, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                var value = OnMain(func);
                if (value != null && !(value is bool b && !b))
                    return value;
                if (DateTime.Now > end)
                    throw new TimeoutException("Timed out waiting");
                Thread.Sleep(50);
            }
        }

        /// <summary>Back to the top page, as the menu's TopPage does.</summary>
        public static void Home()
        {
            OnMain(() => Controller.NavigationController.PopToRootAsync());
            WaitFor(() => CurrentPage as ExplorerDx.Views.MainPage);
        }

        /// <summary>Clicks a button of the page (x:Name), on the main thread.</summary>
        public static void Click(Page page, string buttonName) =>
            OnMain(() => ((IButtonController)page.FindByName<Button>(buttonName)).SendClicked());

        /// <summary>Presses a toolbar item of the page by its text.</summary>
        public static void Toolbar(Page page, string text) =>
            OnMain(() => ((IMenuItemController)page.ToolbarItems.Single(t => t.Text == text)).Activate());

        /// <summary>The row of a list for an item, made from its template as the platform does.</summary>
        public static Cell CellOf(ListView list, object item) => OnMain(() =>
        {
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            var index = list.ItemsSource.Cast<object>().ToList().IndexOf(item);
            return items[index];
        });

        /// <summary>Runs a row's context action by its text.</summary>
        public static void RowAction(Cell cell, string text) =>
            OnMain(() => ((IMenuItemController)cell.ContextActions.Single(m => m.Text == text)).Activate());

        /// <summary>Waits for a Forms alert, answers it with accept or cancel, and gives it.</summary>
        public static AlertArguments AnswerAlert(bool accept = true)
        {
            var alert = WaitFor(() => PlatformDialogs.Pending.OfType<AlertArguments>().FirstOrDefault());
            alert.SetResult(accept);
            return alert;
        }

        /// <summary>Waits for an Android text prompt, types into it and presses OK or cancel.</summary>
        public static AlertDialog AnswerPrompt(string text, bool ok = true)
        {
            var dialog = WaitFor(() => SystemUi.Dialogs.FirstOrDefault());
            var views = ((Android.Views.ViewGroup)dialog.View).Children;
            ((Android.Widget.EditText)views[0]).Text = text;
            dialog.Press(ok);
            return dialog;
        }

        /// <summary>Answers every pending alert with accept, until none is left for a while.</summary>
        public static void DismissAlerts()
        {
            foreach (var alert in PlatformDialogs.Pending.OfType<AlertArguments>())
                alert.SetResult(true);
        }

        /// <summary>The page on top of the navigation.</summary>
        public static Page CurrentPage => OnMain(() =>
        {
            Page page = Xamarin.Forms.Application.Current?.MainPage;
            while (true)
            {
                if (page is MasterDetailPage md) page = md.Detail;
                else if (page is NavigationPage nav) page = nav.CurrentPage;
                else return page;
            }
        });
    }
}
