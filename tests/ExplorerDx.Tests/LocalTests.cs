/*
 * Drives the local file list page end to end against real folders under the external storage root.
 * Each test builds a fresh tree with MakeFolder, starts the app and opens the list with OpenLocal,
 * then works through the page's buttons, toolbar items and row context actions. The tests answer
 * each alert and prompt in the order the page raises it. Results are checked both in the page's
 * FileList, where folders are listed with a leading slash, and on disk.
 */
using System.IO;
using System.Linq;
using ExplorerDx.Views;
using Xamarin.Forms;
using Xunit;
using static ExplorerDx.Tests.AppHost;
using AppResources = ExplorerDx.Resources.AppResources;
using FileInfo = ExplorerDx.ViewModels.FileInfo;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// The jobs of the local storage list, from the top page's Local button.
    /// </summary>
    public class LocalTests
    {
        /// <summary>A fresh folder with a file, a folder and a file inside it.</summary>
        private static string MakeFolder(string name)
        {
            // The folder is deleted first so files from an earlier run cannot show up; after this
            // the tree is exactly Sub, b.txt and Sub/inner.txt.
            var folder = Path.Combine(ExternalStorage, name);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            // Creating the Sub path also creates the named folder above it, so no separate call is
            // needed for the folder itself.
            Directory.CreateDirectory(Path.Combine(folder, "Sub"));
            File.WriteAllText(Path.Combine(folder, "b.txt"), "hello");
            File.WriteAllText(Path.Combine(folder, "Sub", "inner.txt"), "inner");
            return folder;
        }

        /// <summary>Starts the app, opens Local and shows the folder.</summary>
        private static LocalListPage OpenLocal(string folder)
        {
            // Start runs before Local so there is an app to navigate in; the list page comes back
            // showing the given folder.
            Start();
            return Local(folder);
        }

        [Fact]
        public void Browse_ListsFoldersThenFiles_OpensAFolder_AndGoesUp()
        {
            var folder = MakeFolder("browse");
            // a.txt gets 8 bytes so FileSize can be checked against a known length. C.txt's
            // capital letter tests ordering that ignores case, since ordinal order would put C.txt
            // before a.txt.
            File.WriteAllText(Path.Combine(folder, "a.txt"), "12345678");
            File.WriteAllText(Path.Combine(folder, "C.txt"), "c");
            var page = OpenLocal(folder);

            // Folders first, then files, each sorted without regard to case.
            Assert.Equal(new[] { "/Sub", "a.txt", "b.txt", "C.txt" }, Names(page));
            // Page state is read through OnMain, which runs the lambda on the UI thread and hands
            // back its value.
            var file = OnMain(() => page.FileList.Single(f => f.FileName == "a.txt"));
            Assert.Equal(8, file.FileSize);
            Assert.Equal(Path.Combine(folder, "a.txt"), file.Path);

            // A row opens to show its details; Open on a folder goes in.
            var sub = OnMain(() => page.FileList.Single(f => !f.IsFile));
            // Selecting the folder row should set its Expand flag, and WaitFor polls until it does
            // before the row's Open action is used.
            OnMain(() => page.FindByName<ListView>("lvResult").SelectedItem = sub);
            WaitFor(() => sub.Expand);
            RowAction(CellOf(page.FindByName<ListView>("lvResult"), sub), OnMain(() => AppResources.Open));
            // Opening Sub replaces the list with its single file and puts the new path into
            // txtDir.
            WaitFor(() => Names(page).SequenceEqual(new[] { "inner.txt" }));
            Assert.Equal(Path.Combine(folder, "Sub"), OnMain(() => page.FindByName<Entry>("txtDir").Text));

            Click(page, "btnToUp");
            WaitFor(() => Names(page).Length == 4);
            Assert.Equal(folder, OnMain(() => page.FindByName<Entry>("txtDir").Text));

            // A typed path with backslashes is searched with slashes.
            Show(page, Path.Combine(folder, "Sub").Replace('/', '\\'));
            WaitFor(() => Names(page).SequenceEqual(new[] { "inner.txt" }));
            Assert.Equal(Path.Combine(folder, "Sub"), OnMain(() => page.FindByName<Entry>("txtDir").Text));
        }

        [Fact]
        public void Browse_WithAnEmptyOrMissingPath_Alerts()
        {
            // The folder only gives the page a valid start; both searches below are expected to
            // stop at an alert before any listing.
            var page = OpenLocal(MakeFolder("alerts"));

            // An empty path is refused with EnterCorrectDirectoryName.
            OnMain(() => page.FindByName<Entry>("txtDir").Text = "");
            Click(page, "btnSearch");
            Assert.Equal(OnMain(() => AppResources.EnterCorrectDirectoryName), AnswerAlert().Message);

            // A well-formed path to a folder MakeFolder never creates gives the other message,
            // DirectoryDoesNotExist.
            OnMain(() => page.FindByName<Entry>("txtDir").Text = Path.Combine(ExternalStorage, "missing"));
            Click(page, "btnSearch");
            Assert.Equal(OnMain(() => AppResources.DirectoryDoesNotExist), AnswerAlert().Message);
        }
    

        [Fact]
        public void NewFolder_FromTheToolbar_MakesIt_OrSaysItExists()
        {
            var folder = MakeFolder("newfolder");
            var page = OpenLocal(folder);
            // The toolbar item is found by its text, so the resource string is read once and
            // reused for all three clicks.
            var create = OnMain(() => AppResources.CreateNewFolder);

            Toolbar(page, create);
            AnswerPrompt("Made");
            // The new folder sorts in with the others: /Made before /Sub, and both before b.txt.
            WaitListed(page, "/Made", "/Sub", "b.txt");
            Assert.True(Directory.Exists(Path.Combine(folder, "Made")));

            // An empty name is answered first. The final directory check confirms that nothing was
            // made for it, because only Made and Sub exist.
            Toolbar(page, create);
            AnswerPrompt("");
            Toolbar(page, create);
            AnswerPrompt("Sub");
            // StartsWith is used because the alert text only begins with FolderExist.
            Assert.StartsWith(OnMain(() => AppResources.FolderExist), AnswerAlert().Message);
            // OrderBy gives a fixed order to compare, since GetDirectories does not promise one.
            Assert.Equal(new[] { "Made", "Sub" }, Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void Rename_AFileAndAFolder()
        {
            var folder = MakeFolder("rename");
            var page = OpenLocal(folder);
            var rename = OnMain(() => AppResources.ChangeName);

            // The prompt takes the name without its extension: b.txt given 'renamed' becomes
            // renamed.txt.
            RowAction(Row(page, "b.txt"), rename);
            AnswerPrompt("renamed");
            WaitListed(page, "/Sub", "renamed.txt");

            RowAction(Row(page, "/Sub"), rename);
            AnswerPrompt("Folder2");
            WaitListed(page, "/Folder2", "renamed.txt");
            // Renaming a folder carries its contents along, so inner.txt is read back from
            // Folder2.
            Assert.Equal("inner", File.ReadAllText(Path.Combine(folder, "Folder2", "inner.txt")));

            // An empty name leaves the file as it is.
            RowAction(Row(page, "renamed.txt"), rename);
            AnswerPrompt("");
            // Only the file's presence is checked after the empty answer; its name stays
            // renamed.txt.
            Assert.True(File.Exists(Path.Combine(folder, "renamed.txt")));
        }

        [Fact]
        public void Delete_ARow_AndSeveralTicked()
        {
            var folder = MakeFolder("delete");
            // c.txt and Other widen the tree so that something is still listed after the bulk
            // delete.
            File.WriteAllText(Path.Combine(folder, "c.txt"), "c");
            Directory.CreateDirectory(Path.Combine(folder, "Other"));
            var page = OpenLocal(folder);

            // Deleting one row raises one alert, which is answered before the row disappears.
            RowAction(Row(page, "c.txt"), OnMain(() => AppResources.Delete));
            AnswerAlert();
            WaitListed(page, "/Other", "/Sub", "b.txt");
            Assert.False(File.Exists(Path.Combine(folder, "c.txt")));

            // Tick marks /Sub and b.txt and runs RunDelete on them. Two alerts follow: a
            // confirmation, then a summary titled BulkDelete.
            Tick(page, OnMain(() => AppResources.RunDelete), "/Sub", "b.txt");
            AnswerAlert();
            var summary = AnswerAlert();
            Assert.Equal(OnMain(() => AppResources.BulkDelete), summary.Title);
            WaitListed(page, "/Other");
            // Sub is removed together with its inner.txt.
            Assert.False(Directory.Exists(Path.Combine(folder, "Sub")));
            Assert.False(File.Exists(Path.Combine(folder, "b.txt")));
        }

        [Fact]
        public void CopyAndCut_ThenPaste_IntoAnotherFolder()
        {
            var folder = MakeFolder("copy");
            // Target lives inside the source folder, and Show moves the same page between the two.
            var target = Directory.CreateDirectory(Path.Combine(folder, "Target")).FullName;
            var page = OpenLocal(folder);
            var paste = OnMain(() => AppResources.Paste);

            // Copy only marks /Sub; the test expects the disk change to come from Paste in
            // whichever folder is shown at the time.
            RowAction(Row(page, "/Sub"), OnMain(() => AppResources.Copy));
            Show(page, target);
            Toolbar(page, paste);
            WaitListed(page, "/Sub");
            // The copy takes the whole folder with inner.txt and leaves the original in place.
            Assert.Equal("inner", File.ReadAllText(Path.Combine(target, "Sub", "inner.txt")));
            Assert.True(Directory.Exists(Path.Combine(folder, "Sub")));

            Show(page, folder);
            RowAction(Row(page, "b.txt"), OnMain(() => AppResources.Cut));
            Show(page, target);
            Toolbar(page, paste);
            // /Sub is still listed from the earlier copy, and b.txt now joins it.
            WaitListed(page, "/Sub", "b.txt");
            Assert.Equal("hello", File.ReadAllText(Path.Combine(target, "b.txt")));
            // Cut and Paste move the file, so it is gone from the source folder.
            Assert.False(File.Exists(Path.Combine(folder, "b.txt")));
        }

        [Fact]
        public void Zip_AFolderWithAPassword_ThenOpenTheZip_Extracts()
        {
            var folder = MakeFolder("zip");
            // The zip is written to Download, not next to the folder. An extracted Sub left there
            // by an earlier run is removed so the later read checks a new extraction.
            var download = Path.Combine(ExternalStorage, "Download");
            if (Directory.Exists(Path.Combine(download, "Sub")))
                Directory.Delete(Path.Combine(download, "Sub"), true);
            var page = OpenLocal(folder);

            // Zip first asks for a password, then reports with an alert; the archive is named
            // after the folder.
            RowAction(Row(page, "/Sub"), OnMain(() => AppResources.Zip));
            AnswerPrompt("secret");
            AnswerAlert();
            Assert.True(File.Exists(Path.Combine(download, "Sub.zip")));

            // Open on the zip extracts it with its password.
            Show(page, download);
            // Opening the zip raises an alert, then the password prompt, then a final alert whose
            // message ends with the extraction folder Download/Sub.
            RowAction(Row(page, "Sub.zip"), OnMain(() => AppResources.Open));
            AnswerAlert();
            AnswerPrompt("secret");
            Assert.EndsWith(Path.Combine(download, "Sub"), AnswerAlert().Message);
            Assert.Equal("inner", File.ReadAllText(Path.Combine(download, "Sub", "inner.txt")));
        }

        [Fact]
        public void Open_AFile_SendsItsContentUriAndType_OrSaysNoAppTakesIt()
        {
            var folder = MakeFolder("open");
            var page = OpenLocal(folder);
            // Counting the intents already started lets Skip(sent) pick out only the one this tap
            // starts.
            var sent = Android.App.SystemUi.StartedIntents.Count;

            RowAction(Row(page, "b.txt"), OnMain(() => AppResources.Open));
            AnswerAlert();
            var intent = WaitFor(() => Android.App.SystemUi.StartedIntents.Skip(sent).FirstOrDefault()).Intent;
            // The file is sent as a content URI with a type taken from its .txt extension.
            Assert.Equal(Android.Content.Intent.ActionView, intent.Action);
            Assert.Equal("text/plain", intent.Type);
            Assert.Equal("content", intent.Data.Scheme);

            // With OtherAppTakes returning false no app accepts the intent, so the page must
            // report CouldNotOpenFile. The finally block puts back a handler that accepts, for
            // later tests.
            Android.App.SystemUi.OtherAppTakes = i => false;
            try
            {
                RowAction(Row(page, "b.txt"), OnMain(() => AppResources.Open));
                AnswerAlert();
                Assert.StartsWith(OnMain(() => AppResources.CouldNotOpenFile), AnswerAlert().Message);
            }
            finally
            {
                Android.App.SystemUi.OtherAppTakes = i => true;
            }
        }

        [Fact]
        public void Mail_AFile_SendsItAttached_AFolderHasNoMailAction()
        {
            var folder = MakeFolder("mail");
            var page = OpenLocal(folder);
            var sent = Android.App.SystemUi.StartedIntents.Count;

            RowAction(Row(page, "b.txt"), OnMain(() => AppResources.SendMail));
            var intent = WaitFor(() => Android.App.SystemUi.StartedIntents.Skip(sent).FirstOrDefault()).Intent;
            Assert.Equal(Android.Content.Intent.ActionSend, intent.Action);
            // ExtraStream carries the attachment, and its string form ends with the file's name.
            Assert.EndsWith("b.txt", intent.Extras[Android.Content.Intent.ExtraStream].ToString());

            // A folder row is built without SendMail among its context actions.
            Assert.DoesNotContain(OnMain(() => AppResources.SendMail), OnMain(() => Row(page, "/Sub").ContextActions.Select(m => m.Text).ToList()));
        }
    }
}
