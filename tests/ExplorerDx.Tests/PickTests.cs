/*
 * Tests the app's pick flow as another app would use it. Each test starts the app with a pick or
 * get-content intent, waits for the local list page and checks what it lists. It then sets the
 * list's selected item on the main thread, as a tap would. Returned hooks the activity-result
 * event around that job so the data handed back can be checked once it returns. The last test
 * instead checks the alert raised for a missing folder.
 */
using System.IO;
using System.Linq;
using Android.App;
using ExplorerDx.Views;
using Xamarin.Forms;
using Xunit;
using static ExplorerDx.Tests.AppHost;
using FileInfo = ExplorerDx.ViewModels.FileInfo;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// Another app asks for a file (ACTION_PICK) or a folder and gets it back.
    /// </summary>
    public class PickTests
    {
        /// <summary>Runs the job and gives the data of the Ok result the calling app receives.</summary>
        private static Android.Content.Intent Returned(System.Action job)
        {
            Android.Content.Intent result = null;
            // Only an Ok result keeps its data; any other result code stores null, the same as no
            // result yet.
            System.Action<Activity, Result, Android.Content.Intent> onResult = (a, code, data) => result = code == Result.Ok ? data : null;
            // Subscribing before the job runs means a result delivered while the job is still
            // running is not missed.
            ActivityThread.ActivityResult += onResult;
            try
            {
                job();
                return WaitFor(() => result);
            }
            finally
            {
                // Unsubscribing in finally, even when an assert inside the job throws, stops later
                // tests' results from reaching this closure.
                ActivityThread.ActivityResult -= onResult;
            }
        }

        [Fact]
        public void Pick_OpensTheGivenFolder_AndReturnsTheTappedFile()
        {
            var folder = Directory.CreateDirectory(Path.Combine(ExternalStorage, "pick")).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            Activity activity = null;
            var result = Returned(() =>
            {
                // The filepath extra names the folder to open, so the page lists it rather than
                // some other folder.
                activity = Start(Android.Content.Intent.ActionPick, null, ("filepath", folder));
                var page = WaitFor(() => CurrentPage as LocalListPage);
                var list = WaitFor(() => page.FileList.Count == 2 ? page.FileList.ToList() : null);
                // Folders come first and carry a leading slash in FileName, so "/sub" sorts ahead
                // of "a.txt".
                Assert.Equal(new[] { "/sub", "a.txt" }, list.Select(f => f.FileName));

                // Setting SelectedItem on the main thread stands in for a tap on the file's row.
                OnMain(() => page.FindByName<ListView>("lvResult").SelectedItem = list.Single(f => f.IsFile));
            });
            Assert.Equal(Path.Combine(folder, "a.txt"), result.GetStringExtra("filepath"));
            // Once the file is returned, the picking activity is finished and no longer among the
            // live activities.
            Assert.DoesNotContain(activity, ActivityThread.Activities);
        }

        [Fact]
        public void Pick_InFolderMode_ListsFoldersAndReturnsTheTappedOne()
        {
            var folder = Directory.CreateDirectory(Path.Combine(ExternalStorage, "pickfolder")).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            var result = Returned(() =>
            {
                // Appending "?isfolder=true" to the filepath switches to folder mode, where a.txt
                // is left out and only sub is listed.
                Start(Android.Content.Intent.ActionGetContent, null, ("filepath", folder + "?isfolder=true"));
                var page = WaitFor(() => CurrentPage as LocalListPage);
                var list = WaitFor(() => page.FileList.Count == 1 ? page.FileList.ToList() : null);
                Assert.Equal("/sub", list.Single().FileName);

                OnMain(() => page.FindByName<ListView>("lvResult").SelectedItem = list.Single());
            });
            // A picked folder comes back as its full path with a trailing slash.
            Assert.Equal(Path.Combine(folder, "sub") + "/", result.GetStringExtra("filepath"));
        }

        [Fact]
        public void GetContent_WithoutTheExtra_ReturnsTheTappedFileAsAContentUri()
        {
            var folder = Directory.CreateDirectory(Path.Combine(ExternalStorage, "getcontent")).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            var result = Returned(() =>
            {
                // The folder goes in the second argument and there is no filepath extra, so the
                // tapped file comes back as a content URI rather than a path.
                Start(Android.Content.Intent.ActionGetContent, folder);
                var page = WaitFor(() => CurrentPage as LocalListPage);
                var list = WaitFor(() => page.FileList.Count == 1 ? page.FileList.ToList() : null);

                OnMain(() => page.FindByName<ListView>("lvResult").SelectedItem = list.Single());
            });
            Assert.Equal("content", result.Data.Scheme);
            // The read grant lets the calling app open the returned content URI.
            Assert.True(result.Flags.HasFlag(Android.Content.ActivityFlags.GrantReadUriPermission));
        }

        [Fact]
        public void Pick_OfAFolderThatDoesNotExist_Alerts()
        {
            Start(Android.Content.Intent.ActionPick, null, ("filepath", Path.Combine(ExternalStorage, "no-such-folder")));
            var page = WaitFor(() => CurrentPage as LocalListPage);
            // The newest alert among the pending platform dialogs is the one checked.
            var alert = WaitFor(() => PlatformDialogs.Pending.OfType<Xamarin.Forms.Internals.AlertArguments>().LastOrDefault());
            Assert.Equal(OnMain(() => Resources.AppResources.DirectoryDoesNotExist), alert.Message);
            // Answering the alert closes it so it does not stay pending for later tests.
            alert.SetResult(true);
        }
    }
}
