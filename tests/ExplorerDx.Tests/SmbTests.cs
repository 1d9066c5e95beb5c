/*
 * Drives the LAN (SMB) pages against the Samba server that SmbServer starts. Each test builds a
 * tree in the share's folder on disk and connects through the top page's Lan button to a saved
 * host. It then shows a URL on the share and acts through rows, the toolbar, ticks, prompts and
 * alerts. Because the share is a local folder, results are checked both in the page's list and
 * straight on disk under SmbServer.Root or ExternalStorage. Copy and cut tests mix a local list
 * page with the LAN page: what is copied or cut on one is pasted on the other.
 */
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
    /// The SMB (LAN) jobs, against Samba: top page, Lan, a saved host, Connect.
    /// </summary>
    public class SmbTests
    {
        /// <summary>Makes a folder in the share with a file, a folder and a file inside it.</summary>
        private static string MakeRemote(string name)
        {
            SmbServer.EnsureStarted();
            // The tree is written straight into the share's folder on disk, so the server sees it
            // with no SMB call. The tests below rely on file.txt holding "remote" (six bytes) and
            // dir/deep.txt holding "deep".
            return MakeTree(SmbServer.Root, name, "dir");
        }

        /// <summary>From the top page: Lan, a saved host for the server, Connect.</summary>
        private static LanListPage Connect(string password = SmbServer.Password, bool start = true)
        {
            SmbServer.EnsureStarted();
            // With start false the app goes Home instead of starting afresh, so a copy or cut made
            // earlier in the same test can still be pasted on the LAN page.
            if (start)
                Start();
            else
                Home();
            // Folder sizes are worked out in the background through the same service, which
            // keeps one file at a time: off, so each job's calls stand alone.
            OnMain(() =>
            {
                // Stored LAN settings are cleared before connecting, so each test's ConnectHost
                // begins from none.
                App.Settings.LanSettings = null;
                App.Settings.ShowFolderSize = false;
            });
            // The saved host is localhost with the given user and password; with a wrong password
            // the LAN page still comes back, showing the error.
            return ConnectHost<LanListPage>("btnLan", "localhost", SmbServer.User, password);
        }

        /// <summary>
        /// "share/..." is the share name followed by folders inside it, all reached over the
        /// loopback address.
        /// </summary>
        private static string Url(string path) => "smb://127.0.0.1/" + path;

        [Fact]
        public void Browse_TheShare_IntoAFolderAndBack()
        {
            MakeRemote("browse");
            var page = Connect();
            // At the top of the server, shares are listed like folders, with a leading slash.
            Assert.Contains("/share", Names(page));

            Show(page, Url("share/browse/"));
            WaitListed(page, "/dir", "file.txt");
            // file.txt holds "remote", so its size is 6 bytes.
            Assert.Equal(6, OnMain(() => Listed(page).Single(f => f.IsFile).FileSize));
            RowAction(Row(page, "/dir"), OnMain(() => AppResources.Open));
            WaitListed(page, "deep.txt");
            // btnToUp leaves dir and lists its parent folder again.
            Click(page, "btnToUp");
            WaitListed(page, "/dir", "file.txt");
        }
    

        [Fact]
        public void Connect_WithAWrongPassword_ShowsTheErrorAndConnect()
        {
            var page = Connect("wrong");
            // After a failed logon the Connect button shows again and the error label carries
            // Samba's status name.
            WaitFor(() => page.FindByName<Button>("btnConnect").IsVisible);
            Assert.Contains("LOGON_FAILURE", OnMain(() => page.FindByName<Label>("lblError").Text));
        }

        [Fact]
        public void NewFolder_Rename_Delete_OnTheShare()
        {
            var folder = MakeRemote("edit");
            File.WriteAllText(Path.Combine(folder, "other.txt"), "o");
            var page = Connect();
            Show(page, Url("share/edit/"));
            WaitListed(page, "/dir", "file.txt", "other.txt");

            Toolbar(page, OnMain(() => AppResources.CreateNewFolder));
            // The prompt's answer becomes the new folder's name, checked both in the list and on
            // disk.
            AnswerPrompt("new");
            WaitListed(page, "/dir", "/new", "file.txt", "other.txt");
            Assert.True(Directory.Exists(Path.Combine(folder, "new")));

            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.ChangeName));
            AnswerPrompt("moved");
            // The answer "moved" keeps the old extension, so file.txt becomes moved.txt.
            WaitListed(page, "/dir", "/new", "moved.txt", "other.txt");
            Assert.True(File.Exists(Path.Combine(folder, "moved.txt")));

            RowAction(Row(page, "other.txt"), OnMain(() => AppResources.Delete));
            // The delete waits for its confirmation alert.
            AnswerAlert();
            WaitListed(page, "/dir", "/new", "moved.txt");

            // Several ticked in Check mode.
            Tick(page, OnMain(() => AppResources.RunDelete), "/new", "moved.txt");
            // The ticked delete of /new and moved.txt raises two alerts, and both are answered.
            AnswerAlert();
            AnswerAlert();
            // Deleting goes on after the alerts are answered, so the test waits until only dir is
            // left on disk.
            WaitFor(() => Directory.GetFileSystemEntries(folder).Length == 1);
            Assert.Equal(new[] { "dir" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName));
        }

        [Fact]
        public void CopyAndCut_BetweenLocalAndTheShare_AndWithinIt()
        {
            var remote = MakeRemote("transfer");
            var local = Path.Combine(ExternalStorage, "smblocal");
            // Leftovers from an earlier run are removed so the folder can be asserted empty after
            // the cut.
            if (Directory.Exists(local))
                Directory.Delete(local, true);
            Directory.CreateDirectory(Path.Combine(local, "up", "sub"));
            File.WriteAllText(Path.Combine(local, "up", "u.txt"), "up");
            File.WriteAllText(Path.Combine(local, "up", "sub", "s.txt"), "sub");
            File.WriteAllText(Path.Combine(local, "local.txt"), "local");

            // Local: tick a file and a folder, Cut.
            Start();
            // Every row of the local folder, up and local.txt, is ticked and cut.
            TickAll(Local(local), OnMain(() => AppResources.Cut));

            // The share: paste puts them there and cut removes the sources.
            var page = Connect(start: false);
            Show(page, Url("share/transfer/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            // Pasting a cut folder brings its whole tree, so up/sub/s.txt arrives too.
            WaitListed(page, "/dir", "/up", "file.txt", "local.txt");
            Assert.Equal("up", File.ReadAllText(Path.Combine(remote, "up", "u.txt")));
            Assert.Equal("sub", File.ReadAllText(Path.Combine(remote, "up", "sub", "s.txt")));
            Assert.Equal("local", File.ReadAllText(Path.Combine(remote, "local.txt")));
            // Once pasted, the cut sources are gone from the local folder.
            Assert.Empty(Directory.GetFileSystemEntries(local));

            // Within the share: copy a file into a folder.
            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.Copy));
            Show(page, Url("share/transfer/dir/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            // The copy of file.txt lands in dir beside deep.txt.
            WaitListed(page, "deep.txt", "file.txt");
            Assert.Equal("remote", File.ReadAllText(Path.Combine(remote, "dir", "file.txt")));

            // From the share to local: copy a folder, paste locally.
            Show(page, Url("share/transfer/"));
            RowAction(Row(page, "/dir"), OnMain(() => AppResources.Copy));
            // Going Home keeps the copied dir pending while the local page for the same folder is
            // opened again.
            Home();
            Toolbar(Local(local), OnMain(() => AppResources.Paste));
            // The paste finishes after the toolbar item returns, so the test waits for the file to
            // appear.
            WaitFor(() => File.Exists(Path.Combine(local, "dir", "deep.txt")));
            Assert.Equal("deep", File.ReadAllText(Path.Combine(local, "dir", "deep.txt")));
        }

        [Fact]
        public void CopyAFileWithNoExtensionWhoseNameIsTaken_ToTheShareAndBack_GetsANumber()
        {
            var remote = MakeRemote("noext");
            File.WriteAllText(Path.Combine(remote, "readme"), "remote");
            var local = Path.Combine(ExternalStorage, "smbnoext");
            if (Directory.Exists(local))
                Directory.Delete(local, true);
            Directory.CreateDirectory(local);
            File.WriteAllText(Path.Combine(local, "readme"), "local");

            Start();
            var localPage = Local(local);
            WaitListed(localPage, "readme");
            RowAction(Row(localPage, "readme"), OnMain(() => AppResources.Copy));
            var page = Connect(start: false);
            Show(page, Url("share/noext/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            // The name readme is taken and has no extension, so the pasted copy is named readme_2.
            WaitListed(page, "/dir", "file.txt", "readme", "readme_2");
            Assert.Equal("local", File.ReadAllText(Path.Combine(remote, "readme_2")));

            RowAction(Row(page, "readme"), OnMain(() => AppResources.Copy));
            Home();
            Toolbar(Local(local), OnMain(() => AppResources.Paste));
            WaitFor(() => File.Exists(Path.Combine(local, "readme_2")));
            // The same numbering applies coming back: the share's readme lands locally as
            // readme_2.
            Assert.Equal("remote", File.ReadAllText(Path.Combine(local, "readme_2")));
        }

        [Fact]
        public void CopyAFolderHoldingALinkToNothing_ToTheShare_ShowsTheError()
        {
            var remote = MakeRemote("unreadable");
            var up = Path.Combine(ExternalStorage, "smbunreadable", "up");
            if (Directory.Exists(up))
                Directory.Delete(up, true);
            Directory.CreateDirectory(up);
            File.WriteAllText(Path.Combine(up, "a.txt"), "a");
            // The link points at a path that does not exist, so reading it fails during the copy.
            File.CreateSymbolicLink(Path.Combine(up, "gone.txt"), Path.Combine(up, "missing"));
            // The link must not be the last file read.
            for (int i = 0; i < 10 && Directory.GetFiles(up).Last().EndsWith("gone.txt"); i++)
                File.WriteAllText(Path.Combine(up, $"f{i}.txt"), "f");

            Start();
            var localPage = Local(Path.GetDirectoryName(up));
            WaitListed(localPage, "/up");
            Tick(localPage, OnMain(() => AppResources.Copy), "/up");
            var page = Connect(start: false);
            Show(page, Url("share/unreadable/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            // The error shown names the file that could not be read.
            WaitFor(() => page.FindByName<Label>("lblError").IsVisible && page.FindByName<Label>("lblError").Text.Contains("gone.txt"));
            // Files copied before the failing link stay on the share.
            Assert.Equal("a", File.ReadAllText(Path.Combine(remote, "up", "a.txt")));
        }

        [Fact]
        public void CopyAFileToAShareThatRefusesTheUser_ShowsTheError()
        {
            var local = Directory.CreateDirectory(Path.Combine(ExternalStorage, "smbrefused")).FullName;
            File.WriteAllText(Path.Combine(local, "r.txt"), "r");

            Start();
            var localPage = Local(local);
            WaitListed(localPage, "r.txt");
            RowAction(Row(localPage, "r.txt"), OnMain(() => AppResources.Copy));
            var page = Connect(start: false);
            // The user may not open this share, so the paste ends in an alert carrying
            // ACCESS_DENIED.
            Show(page, Url(SmbServer.RefusingShare + "/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            Assert.Contains("ACCESS_DENIED", AnswerAlert().Message);
        }

        [Fact]
        public void Open_DownloadsIntoDownload_ThenSendsIt()
        {
            MakeRemote("open");
            // The Download folder is made first because File.Delete throws on a missing folder;
            // any old file.txt is removed so the check below reads this run's download.
            File.Delete(Path.Combine(Directory.CreateDirectory(Path.Combine(ExternalStorage, "Download")).FullName, "file.txt"));
            var page = Connect();
            Show(page, Url("share/open/"));
            WaitListed(page, "/dir", "file.txt");
            // Counting the started intents first means only intents started by the Open are looked
            // at.
            var sent = Android.App.SystemUi.StartedIntents.Count;

            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.Open));
            // Open raises an alert before downloading, and answering it lets the download go
            // ahead.
            AnswerAlert();
            var intent = WaitFor(() => Android.App.SystemUi.StartedIntents.Skip(sent).FirstOrDefault()).Intent;
            Assert.Equal("remote", File.ReadAllText(Path.Combine(ExternalStorage, "Download", "file.txt")));
            Assert.Equal(Android.Content.Intent.ActionView, intent.Action);
            // The view intent points at the downloaded file.
            Assert.EndsWith("file.txt", intent.Data.ToString());
        }
    }
}
