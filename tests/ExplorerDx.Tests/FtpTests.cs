/*
 * Tests that drive the app's FTP list page through its UI against a local FTP server and then
 * check the result both in the page's listing and on disk. Each test writes a fresh folder into
 * the server's root with MakeRemote, gets an FtpListPage from Connect, and opens a folder by
 * typing its ftp URL into the page. It then works the page through toolbar items, row context
 * actions and answered prompts or alerts. The app, the server's root and the folders under
 * ExternalStorage are shared by all tests in the process, so each test deletes its own folders
 * before it builds them.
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
    /// The FTP jobs, against the pyftpdlib server: top page, FTP, a saved host, Connect.
    /// </summary>
    public class FtpTests
    {
        /// <summary>Makes a folder on the server with a file, a folder and a file inside it.</summary>
        private static string MakeRemote(string name)
        {
            FtpServer.EnsureStarted();
            // MakeTree deletes any earlier folder of that name, so a rerun starts clean; the
            // folder holds file.txt (6 bytes of "remote") and Dir/deep.txt.
            return MakeTree(FtpServer.Root, name, "Dir");
        }

        /// <summary>From the top page: FTP, a saved host for the server, Connect.</summary>
        private static FtpListPage Connect(string password = FtpServer.Password, bool start = true)
        {
            FtpServer.EnsureStarted();
            // With start false the running app is only taken back to its top page, so a Copy or
            // Cut made earlier on the local page stays pending for the FTP page to paste.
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
            // ConnectHost also returns when the Connect button shows again after a failed login,
            // so a wrong password comes back here too.
            return ConnectHost<FtpListPage>("btnFtp", "127.0.0.1", FtpServer.User, password, FtpServer.Port, passive: true);
        }

        /// <summary>
        /// The path is relative to the server's root, and folders are given with a trailing slash;
        /// for example, Url("browse/") opens the browse folder.
        /// </summary>
        private static string Url(string path) => $"ftp://127.0.0.1:{FtpServer.Port}/{path}";

        [Fact]
        public void Browse_FoldersThenFiles_IntoAFolderAndBack()
        {
            var folder = MakeRemote("browse");
            // A name with spaces, and a file of 3 GiB (sparse on disk).
            File.WriteAllText(Path.Combine(folder, "my notes.txt"), "notes");
            using (var big = File.Create(Path.Combine(folder, "big.bin")))
                big.SetLength(3L << 30);
            var page = Connect();
            Show(page, Url("browse/"));
            // WaitListed needs this exact sequence, so both the folder-first order and the name
            // order are checked.
            WaitListed(page, "Dir", "big.bin", "file.txt", "my notes.txt");
            // The sizes are the lengths of the texts written: "remote" has 6 characters and
            // "notes" has 5.
            Assert.Equal(6, OnMain(() => Item(page, "file.txt").FileSize));
            Assert.Equal(5, OnMain(() => Item(page, "my notes.txt").FileSize));
            Assert.Equal(3L << 30, OnMain(() => Item(page, "big.bin").FileSize));

            RowAction(Row(page, "Dir"), OnMain(() => AppResources.Open));
            WaitListed(page, "deep.txt");
            Click(page, "btnToUp");
            WaitListed(page, "Dir", "big.bin", "file.txt", "my notes.txt");
        }

        [Fact]
        public void Connect_WithAWrongPassword_ShowsTheErrorAndConnect()
        {
            var page = Connect("wrong");
            WaitFor(() => page.FindByName<Button>("btnConnect").IsVisible);
            // 530 is the FTP reply code for a login that was refused.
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
            // The new-folder prompt is an Android dialog, answered through SystemUi rather than as
            // a Forms alert.
            AnswerPrompt("New");
            WaitListed(page, "Dir", "New", "file.txt");
            Assert.True(Directory.Exists(Path.Combine(folder, "New")));

            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.ChangeName));
            // Only the name before the extension is typed, and the extension is kept: "moved"
            // turns file.txt into moved.txt.
            AnswerPrompt("moved");
            WaitListed(page, "Dir", "New", "moved.txt");
            Assert.True(File.Exists(Path.Combine(folder, "moved.txt")));

            RowAction(Row(page, "moved.txt"), OnMain(() => AppResources.Delete));
            // Delete first asks for confirmation with a Forms alert, which is accepted here.
            AnswerAlert();
            WaitListed(page, "Dir", "New");
            RowAction(Row(page, "New"), OnMain(() => AppResources.Delete));
            AnswerAlert();
            WaitListed(page, "Dir");
            // Checks the server's disk itself, not only the listing, for the two deletions.
            Assert.Equal(new[] { "Dir" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName));

            // A name that also stands in the path before it and in its extension: only the item
            // itself is renamed.
            File.WriteAllText(Path.Combine(folder, "t.txt"), "t");
            // Show clicks btnSearch, so this waits until the page takes a new search after the
            // last job.
            WaitFor(() => page.FindByName<Button>("btnSearch").IsEnabled);
            Show(page, Url("edit/"));
            WaitListed(page, "Dir", "t.txt");
            RowAction(Row(page, "t.txt"), OnMain(() => AppResources.ChangeName));
            AnswerPrompt("renamed");
            WaitListed(page, "Dir", "renamed.txt");
            // The content "t" shows that the file was moved under its new name, not made again
            // empty.
            Assert.Equal("t", File.ReadAllText(Path.Combine(folder, "renamed.txt")));
        }
    

        [Fact]
        public void CopyLocalToServer_ServerToLocal_AndWithinTheServer()
        {
            var remote = MakeRemote("transfer");
            var local = Path.Combine(ExternalStorage, "ftplocal");
            // The local folder sits under the temporary sdcard folder that AppHost sets up, and it
            // is cleared so that the later checks see only this test's files.
            if (Directory.Exists(local))
                Directory.Delete(local, true);
            Directory.CreateDirectory(Path.Combine(local, "Up"));
            File.WriteAllText(Path.Combine(local, "Up", "u.txt"), "up");
            File.WriteAllText(Path.Combine(local, "local.txt"), "local");

            // Local: tick a file and a folder, Copy.
            Start();
            // TickAll ticks both entries, the folder Up and local.txt, and runs Copy on them.
            TickAll(Local(local), OnMain(() => AppResources.Copy));

            // Server: paste uploads them.
            var page = Connect(start: false);
            Show(page, Url("transfer/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            // The pasted folder Up arrives with its file, as the next check on the server's disk
            // shows.
            WaitListed(page, "Dir", "Up", "file.txt", "local.txt");
            Assert.Equal("up", File.ReadAllText(Path.Combine(remote, "Up", "u.txt")));
            Assert.Equal("local", File.ReadAllText(Path.Combine(remote, "local.txt")));

            // Within the server: copy a file into a folder, then cut one.
            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.Copy));
            Show(page, Url("transfer/Dir/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            WaitListed(page, "deep.txt", "file.txt");
            // Cut followed by Paste moves the file, so deep.txt must be gone from Dir afterwards.
            RowAction(Row(page, "deep.txt"), OnMain(() => AppResources.Cut));
            Show(page, Url("transfer/Up/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            WaitListed(page, "deep.txt", "u.txt");
            Assert.False(File.Exists(Path.Combine(remote, "Dir", "deep.txt")));
            // The copy made earlier into Dir keeps the content of the source file.txt.
            Assert.Equal("remote", File.ReadAllText(Path.Combine(remote, "Dir", "file.txt")));

            // Server to local: copy a file, paste in the local folder.
            RowAction(Row(page, "u.txt"), OnMain(() => AppResources.Copy));
            Home();
            Toolbar(Local(local), OnMain(() => AppResources.Paste));
            // The wait is on the disk, because the paste on the local page is not awaited through
            // its listing.
            WaitFor(() => File.Exists(Path.Combine(local, "u.txt")));
            Assert.Equal("up", File.ReadAllText(Path.Combine(local, "u.txt")));
        }

        /// <summary>Each file under a folder, by its relative path, with its content.</summary>
        private static string[] Tree(string folder) => Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
            .Select(f => Path.GetRelativePath(folder, f) + "=" + File.ReadAllText(f)).OrderBy(f => f).ToArray();

        [Fact]
        public void CopyAFolderWithTwoLevelsOfSubfolders_ToTheServerAndBack()
        {
            var remote = MakeRemote("tree");
            var local = Path.Combine(ExternalStorage, "ftptree");
            var back = Path.Combine(ExternalStorage, "ftpback");
            foreach (var folder in new[] { local, back })
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            Directory.CreateDirectory(back);
            foreach (var sub in new[] { "", "Sub1", "Sub1/Deep", "Sub2", "Sub2/Deep", "Sub3", "Sub4" })
                for (int i = 1; i <= 3; i++)
                {
                    var file = Path.Combine(Directory.CreateDirectory(Path.Combine(local, "UpDir", sub)).FullName, $"f{i}.txt");
                    File.WriteAllText(file, file);
                }

            Start();
            var localPage = Local(local);
            // The local page lists a folder with a leading slash, while the FTP page lists it
            // without one.
            WaitListed(localPage, "/UpDir");
            Tick(localPage, OnMain(() => AppResources.Copy), "/UpDir");
            var page = Connect(start: false);
            Show(page, Url("tree/"));
            Toolbar(page, OnMain(() => AppResources.Paste));
            WaitListed(page, "Dir", "UpDir", "file.txt");
            // Tree pairs each relative path with its content and sorts the pairs, so both the
            // layout and the contents must match.
            Assert.Equal(Tree(Path.Combine(local, "UpDir")), Tree(Path.Combine(remote, "UpDir")));

            RowAction(Row(page, "UpDir"), OnMain(() => AppResources.Copy));
            Home();
            localPage = Local(back);
            Toolbar(localPage, OnMain(() => AppResources.Paste));
            WaitListed(localPage, "/UpDir");
            // The same tree, copied back from the server into an empty folder, must match the
            // original.
            Assert.Equal(Tree(Path.Combine(local, "UpDir")), Tree(Path.Combine(back, "UpDir")));
        }

        [Fact]
        public void CopyAFolderWhoseFilesTheServerRefuses_ToLocal_ShowsTheError()
        {
            // The server lets its user list "listonly" but not fetch from it.
            MakeRemote("listonly");
            var back = Path.Combine(ExternalStorage, "ftprefused");
            if (Directory.Exists(back))
                Directory.Delete(back, true);
            Directory.CreateDirectory(back);

            var page = Connect();
            Show(page, Url(""));
            // The server's root also holds the folders of other tests, so this only waits for
            // listonly to appear.
            WaitFor(() => Names(page).Contains("listonly") && page.FindByName<Button>("btnToUp").IsEnabled);
            RowAction(Row(page, "listonly"), OnMain(() => AppResources.Copy));
            Home();
            var localPage = Local(back);
            Toolbar(localPage, OnMain(() => AppResources.Paste));
            // The error names the refused folder's path, so the copy must fail visibly instead of
            // leaving a partial result unreported.
            WaitFor(() => localPage.FindByName<Label>("lblError").IsVisible && localPage.FindByName<Label>("lblError").Text.Contains("/listonly/"));
        }

        [Fact]
        public void Open_DownloadsIntoDownload_WithANewNameWhenTaken_ThenSendsIt()
        {
            MakeRemote("open");
            var download = Path.Combine(ExternalStorage, "Download");
            Directory.CreateDirectory(download);
            File.WriteAllText(Path.Combine(download, "file.txt"), "taken");
            // File.Delete does nothing if the file is missing; clearing file_2.txt left by an
            // earlier run makes file_2.txt the name the download must take next to the existing
            // file.txt.
            File.Delete(Path.Combine(download, "file_2.txt"));
            var page = Connect();
            Show(page, Url("open/"));
            WaitListed(page, "Dir", "file.txt");
            // The count of intents already started lets Skip pick out only the intent this Open
            // sends.
            var sent = Android.App.SystemUi.StartedIntents.Count;

            RowAction(Row(page, "file.txt"), OnMain(() => AppResources.Open));
            // Open asks first with a Forms alert, which is accepted here.
            AnswerAlert();
            var intent = WaitFor(() => Android.App.SystemUi.StartedIntents.Skip(sent).FirstOrDefault()).Intent;
            Assert.Equal("remote", File.ReadAllText(Path.Combine(download, "file_2.txt")));
            // The downloaded file is handed to another app with a view intent whose data names the
            // new file.
            Assert.Equal(Android.Content.Intent.ActionView, intent.Action);
            Assert.EndsWith("file_2.txt", intent.Data.ToString());
        }
    }
}
