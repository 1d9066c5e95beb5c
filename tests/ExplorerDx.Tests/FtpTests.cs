using System.IO;
using System.Linq;
using ExplorerDx.Views;
using Xamarin.Forms;
using Xunit;
using static ExplorerDx.Tests.AppHost;
using AppResources = ExplorerDx.Resources.AppResources;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// The FTP jobs, against the pyftpdlib server: top page, FTP, a saved host, Connect.
    /// </summary>
    public class FtpTests
    {
        /// <summary>Makes a folder on the server with a file, a folder and a file inside it.</summary>
        private static string MakeRemote(string name)
        {
            FtpServer.EnsureStarted();
            return MakeTree(FtpServer.Root, name, "Dir");
        }

        /// <summary>From the top page: FTP, a saved host for the server, Connect.</summary>
        private static FtpListPage Connect(string password = FtpServer.Password, bool start = true)
        {
            FtpServer.EnsureStarted();
            if (start)
                Start();
            else
                Home();
            // Folder sizes are worked out in the background through the same service, which
            // keeps one request at a time: off, so each job's calls stand alone.
            OnMain(() =>
            {
                App.Settings.FtpSettings = null;
                App.Settings.ShowFolderSize = false;
            });
            return ConnectHost<FtpListPage>("btnFtp", "127.0.0.1", FtpServer.User, password, FtpServer.Port, passive: true);
        }

        private static string Url(string path) => $"ftp://127.0.0.1:{FtpServer.Port}/{path}";

        [Fact]
        public void Browse_FoldersThenFiles_IntoAFolderAndBack()
        {
            MakeRemote("browse");
            var page = Connect();
            Show(page, Url("browse/"));
            WaitListed(page, "Dir", "file.txt");
            Assert.Equal(6, OnMain(() => Listed(page).Single(f => f.IsFile).FileSize));

            RowAction(Row(page, "Dir"), OnMain(() => AppResources.Open));
            WaitListed(page, "deep.txt");
            Click(page, "btnToUp");
            WaitListed(page, "Dir", "file.txt");
        }

        [Fact]
        public void Connect_WithAWrongPassword_ShowsTheErrorAndConnect()
        {
            var page = Connect("wrong");
            WaitFor(() => page.FindByName<Button>("btnConnect").IsVisible);
            Assert.Contains("530", OnMain(() => page.FindByName<Label>("lblError").Text));
        }

        [Fact]
        public void NewFolder_Rename_Delete_OnTheServer()
        {
            var folder = MakeRemote("edit");
            var page = Connect();
            Show(page, Url("edit/"));
            WaitListed(page, "Dir", "file.txt");

            Toolbar(page, OnMain(() => AppResources.CreateNewFolder));
            AnswerPrompt("New");
            WaitListed(page, "Dir", "New", "file.txt");
            Assert.True(Directory.Exists(Path.Combine(folder, "New")));

            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.ChangeName));
            AnswerPrompt("moved");
            WaitListed(page, "Dir", "New", "moved.txt");
            Assert.True(File.Exists(Path.Combine(folder, "moved.txt")));

            RowAction(Row(page, "moved.txt"), OnMain(() => AppResources.Delete));
            AnswerAlert();
            WaitListed(page, "Dir", "New");
            RowAction(Row(page, "New"), OnMain(() => AppResources.Delete));
            AnswerAlert();
            WaitListed(page, "Dir");
            Assert.Equal(new[] { "Dir" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName));
        }
    

        [Fact]
        public void CopyLocalToServer_ServerToLocal_AndWithinTheServer()
        {
            var remote = MakeRemote("transfer");
            var local = Path.Combine(ExternalStorage, "ftplocal");
            if (Directory.Exists(local))
                Directory.Delete(local, true);
            Directory.CreateDirectory(Path.Combine(local, "Up"));
            File.WriteAllText(Path.Combine(local, "Up", "u.txt"), "up");
            File.WriteAllText(Path.Combine(local, "local.txt"), "local");

            // Local: tick a file and a folder, Copy.
            Start();
            TickAll(Local(local), OnMain(() => AppResources.Copy));

            // Server: paste uploads them.
            var page = Connect(start: false);
            Show(page, Url("transfer/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            WaitListed(page, "Dir", "Up", "file.txt", "local.txt");
            Assert.Equal("up", File.ReadAllText(Path.Combine(remote, "Up", "u.txt")));
            Assert.Equal("local", File.ReadAllText(Path.Combine(remote, "local.txt")));

            // Within the server: copy a file into a folder, then cut one.
            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.Copy));
            Show(page, Url("transfer/Dir/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            WaitListed(page, "deep.txt", "file.txt");
            RowAction(Row(page, "deep.txt"), OnMain(() => AppResources.Cut));
            Show(page, Url("transfer/Up/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            WaitListed(page, "deep.txt", "u.txt");
            Assert.False(File.Exists(Path.Combine(remote, "Dir", "deep.txt")));
            Assert.Equal("remote", File.ReadAllText(Path.Combine(remote, "Dir", "file.txt")));

            // Server to local: copy a file, paste in the local folder.
            RowAction(Row(page, "u.txt"), OnMain(() => AppResources.Copy));
            Home();
            Toolbar(Local(local), OnMain(() => AppResources.Paste));
            WaitFor(() => File.Exists(Path.Combine(local, "u.txt")));
            Assert.Equal("up", File.ReadAllText(Path.Combine(local, "u.txt")));
        }

        [Fact]
        public void Open_DownloadsIntoDownload_WithANewNameWhenTaken_ThenSendsIt()
        {
            MakeRemote("open");
            var download = Path.Combine(ExternalStorage, "Download");
            Directory.CreateDirectory(download);
            File.WriteAllText(Path.Combine(download, "file.txt"), "taken");
            File.Delete(Path.Combine(download, "file_2.txt"));
            var page = Connect();
            Show(page, Url("open/"));
            WaitListed(page, "Dir", "file.txt");
            var sent = Android.App.SystemUi.StartedIntents.Count;

            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.Open));
            AnswerAlert();
            var intent = WaitFor(() => Android.App.SystemUi.StartedIntents.Skip(sent).FirstOrDefault()).Intent;
            Assert.Equal("remote", File.ReadAllText(Path.Combine(download, "file_2.txt")));
            Assert.Equal(Android.Content.Intent.ActionView, intent.Action);
            Assert.EndsWith("file_2.txt", intent.Data.ToString());
        }
    }
}
