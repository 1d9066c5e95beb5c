/*
 * Lists the folders and files under a local path in a list view and lets the user expand a row,
 * walk up and down the folder tree, return a chosen path to a calling app, and run create-folder,
 * check, copy, cut and paste commands from the toolbar. Both constructors run Initialize, which
 * wires the list and the path box, fills in the starting path and builds the toolbar. Each time
 * the page appears, OnSearchClick reads the path box, fills FileList on a background task, binds
 * it and may start a folder size calculation. The up button and the back button both reach
 * Common.PageBackButtonPress, with OnSearchClick as its callback. FileList, _index and
 * _CancelTokenSource are shared by the selection handler, the search and the dispose methods.
 */
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using static ExplorerDx.Models.Common;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using SharedLibrary.Utility;
using ImageUtility = ExplorerDx.Models.ImageUtility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ExplorerDx.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocalListPage : Controls.BaseContentPage, IDisposable
    {
        #region Define member variables

        /// <summary>
        /// One-time display maximum number of lines
        /// </summary>
        private const int LimitListCount = 5;

        /// <summary>
        /// Click event
        /// </summary>
        private Models.Common.ButtonClick _btnClick;
        /// <summary>
        /// Tool bar utility model
        /// </summary>
        private ToolbarItemUtility _toolbarItemUtility = new ToolbarItemUtility();
        /// <summary>
        /// Cancellation token source object.
        /// </summary>
        private CancellationTokenSource _CancelTokenSource;
        /// <summary>
        /// It is the object of the cancellation token.
        /// </summary>
        private CancellationToken _Token;
        /// <summary>
        /// Index of the selected file.
        /// </summary>
        private int _index = -1;

        #endregion

        /// <summary>
        /// Represented a dynamic data collection. 
        /// </summary>
        public ObservableCollection<FileInfo> FileList { get; set; }

        /// <summary>
        /// Default Contructor
        /// </summary>
        public LocalListPage() : base(showAd: false)
        {
            // InitializeComponent has to come first, because Initialize reads and changes the
            // controls named in the XAML, and those are only assigned once it has run.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Overloaded Contructor
        /// </summary>
        /// <param name="searchPath"></param>
        public LocalListPage(string searchPath) : base(showAd: false)
        {
            // Same order as the default constructor: the XAML controls must exist before
            // Initialize configures them and before the path box is written below.
            InitializeComponent();

            Initialize();

            // Replaces the starting path that Initialize chose, which is the last opened folder or
            // "/", so the search run from OnAppearing lists searchPath instead. Writing the text
            // also fires TextChanged, which enables the search button.
            this.txtDir.Text = searchPath;
        }

        #region Initialization

        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize()
        {
            // -1 means no row is currently expanded. The selection handler only collapses the row
            // at _index when it is not -1, and OnSearchClick resets it whenever the list is
            // rebuilt.
            _index = -1;

            this.Title = AppResources.LocalListPageTitle;
            // lblResult holds status text such as the empty-folder or missing-folder message. The
            // finally block of OnSearchClick shows it again only when it has text.
            this.lblResult.IsVisible = false;

            // Set the layout ratio
            this.topLayout.Margin = new Thickness(0);
            this.topLayout.Padding = new Thickness(0);
            this.btnToUp.Margin = new Thickness(0, 2.5, 0, 0);
            this.txtDir.Margin = new Thickness(0, 0, 0, 2.5);
            this.lblResult.Margin = new Thickness(0, 0, 0, 0);
            this.btnToUp.BackgroundColor = Color.Transparent;

            // Display margin for error messages
            this.lblError.Margin = new Thickness(10, 10, 0, 0);

            // Initialize Busy Indicator (loading status)
            this.InitializeIndicator();

            // Create a dynamic data collection (array that can add and remove data)
            this.FileList = new ObservableCollection<FileInfo>();

            // Action when clicking the button on the directory file name line
            this._btnClick = new ButtonClick(this.OnSearchClick);

            // List (directory: file) for display in ListView
            this.lvResult.ItemTemplate = new DataTemplate(() => { return new Controls.FileListViewCell(this, txtDir, _btnClick, lvResult); });
            // Rows may differ in height, which the list needs once the selected row is marked as
            // expanded.
            this.lvResult.HasUnevenRows = true;
            // When App.IntentFilePath is set, the page acts as a picker. A folder picked in
            // folder-select mode is handed back with a trailing slash, so "/sdcard/Music" returns
            // "/sdcard/Music/", and a file is handed back as its plain path. Any other selection,
            // such as a folder in file-select mode or any row outside picker mode, falls through:
            // it moves the expanded state to the picked row and may scroll.
            this.lvResult.ItemSelected += async (s, e) =>
            {
                try
                {
                    // Single file or folder selection mode
                    if (!string.IsNullOrEmpty(App.IntentFilePath))
                    {
                        _index = this.FileList.IndexOf(e.SelectedItem as FileInfo);

                        if (Common.IsFolderSelectMode(App.IntentFilePath) && !this.FileList[_index].IsFile)
                        {
                            DependencyService.Get<IApplicationService>().ReturnApp(this.FileList[_index].Path + "/");
                            return;
                        }
                        if (FileList[_index].IsFile)
                        {
                            DependencyService.Get<IApplicationService>().ReturnApp(this.FileList[_index].Path);
                            return;
                        }
                    }

                    // When clicking another item while the click item remains expanded
                    FileInfo file;
                    // Collapses the row that was expanded before. Writing the item back through
                    // the ObservableCollection indexer raises a Replace notification, and that is
                    // what makes the list view rebuild the row with Expand set to false.
                    if (_index != -1)
                    {
                        file = FileList[_index];
                        file.Expand = false;
                        FileList[_index] = file;
                    }

                    // If it is the last item in the folder list when opening the detail frame, scroll to the end
                    _index = this.FileList.IndexOf(e.SelectedItem as FileInfo);
                    // A cleared selection gives a null SelectedItem, so IndexOf returns -1 and no
                    // row is expanded.
                    if (_index != -1)
                    {
                        file = FileList[_index];
                        file.Expand = true;
                        FileList[_index] = file;
                    }
                    // Scrolls only when the list holds more than LimitListCount rows and the last
                    // one was picked. With 8 rows, picking the eighth scrolls it to the end so its
                    // expanded part stays in view; with 5 rows nothing scrolls.
                    if (FileList != null && FileList.Count > LimitListCount && FileList.Last() == (e.SelectedItem as FileInfo))
                    {
                        lvResult.ScrollTo(FileList[FileList.Count - 1], ScrollToPosition.End, true);
                    }

                    // Because there are times when the execution of ListView.ScrollTo method is not finished, wait appropriately
                    await Task.Delay(1);
                }
                catch (Exception ex)
                {
                    // The message is shown to the user, and the full stack trace goes to the log.
                    this.lblError.Text = ex.Message;
                    LogUtility.OutPutError("LocalListPage.lvResult.ItemSelected:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                }
                finally
                {
                    // Only ever turns the error label on, so it keeps any text left by an earlier
                    // search; OnSearchClick is where the label is hidden again.
                    if (!string.IsNullOrEmpty(lblError.Text))
                    {
                        lblError.IsVisible = true;
                    }
                }
            };

            // Change of search text event
            this.txtDir.TextChanged += async (s, e) =>
            {
                // Editing the path re-enables search, since OnSearchClick disables the button
                // while it runs.
                this.btnSearch.IsEnabled = true;
                await Task.Delay(0);
            };
            this.txtDir.IsEnabled = true;

            // Reset the search target path
            if (App.Settings.ShowLastOpenedFolder && !string.IsNullOrEmpty(App.Settings.LastOpenedFolderPath))
            {
                // When the setting is on, the page reopens on the folder that OnSearchClick last
                // saved; otherwise it starts at the root "/".
                txtDir.Text = App.Settings.LastOpenedFolderPath;
            }
            else
            {
                txtDir.Text = "/";
            }

            // Runs after the starting path is set, because InitializeToolbar copies txtDir.Text
            // into SearchedPath as the toolbar's target folder.
            this.InitializeToolbar();
        }

        /// <summary>
        /// Initialize "Busy Indicator"
        /// </summary>
        private void InitializeIndicator()
        {
            // Since BusyIdicator is a static class, we set all screens to be displayed
            Indicator.Page = this;
            // Called again from OnAppearing, so that after another page has taken over the shared
            // indicator, it points back at this page's bgLayer and frameLayer.
            Indicator.RelativeLayout = null;
            Indicator.ScrollView = null;
            Indicator.View = bgLayer;
            Indicator.Frame = frameLayer;
        }

        /// <summary>
        /// Initialize toolbar icon
        /// </summary>
        private void InitializeToolbar()
        {
            //Dispose
            _toolbarItemUtility.Dispose();

            //Clear all ToolbarItem
            if (ToolbarItems != null)
            {
                // Removing the existing items lets InitializeToolbar be rerun without adding a
                // second set of buttons.
                ToolbarItems.Clear();
            }

            //Set ToolbarItem Size
            var iconName = "createfolder40white.png";
            // iOS loads a separate create-folder icon image from the one used on other platforms.
            if (Device.RuntimePlatform == Device.iOS)
            {
                iconName = "createfolder30white.png";
            }

            // The priority counts up as each item is created, so the five items get priorities 1
            // to 5 in the order create folder, check, copy, cut, paste.
            int proprity = 1;
            // The utility receives the toolbar collection, both labels, the list view and the file
            // system type before any command is requested from it.
            _toolbarItemUtility.Initialize(ToolbarItems, lblError, lblResult, lvResult, FileSystemType.Local);

            _toolbarItemUtility.CreateFolderItem = new ToolbarItem
            {
                IconImageSource = ImageUtility.FromFile(iconName),
                Text = AppResources.CreateNewFolder,
                Priority = proprity,
                Order = ToolbarItemOrder.Primary,
                Command = _toolbarItemUtility.GetCommandForCreateNewFolder(this, _btnClick),
            };
            proprity++;
            _toolbarItemUtility.CheckBoxItem = new ToolbarItem
            {
                IconImageSource = ImageUtility.FromFile("check40white.png"),
                Text = AppResources.Check,
                Priority = proprity,
                Order = ToolbarItemOrder.Primary,
                Command = _toolbarItemUtility.GetCommandCheckBox(this, _btnClick, FileList),
            };
            proprity++;
            _toolbarItemUtility.CopyItem = new ToolbarItem
            {
                Text = AppResources.Copy,
                Priority = proprity,
                Order = ToolbarItemOrder.Secondary,
                Command = _toolbarItemUtility.GetCommandCopy(this, _btnClick, FileList),
            };
            proprity++;
            _toolbarItemUtility.CutItem = new ToolbarItem
            {
                Text = AppResources.Cut,
                Priority = proprity,
                Order = ToolbarItemOrder.Secondary,
                Command = _toolbarItemUtility.GetCommandCut(this, _btnClick, FileList),
            };
            proprity++;
            _toolbarItemUtility.PasteItem = new ToolbarItem
            {
                IconImageSource = ImageUtility.FromFile("paste40.png"),
                Text = AppResources.Paste,
                Priority = proprity,
                Order = ToolbarItemOrder.Secondary,
                Command = _toolbarItemUtility.GetCommandPaste(this, _btnClick),
            };

            this.ToolbarItems.Add(this._toolbarItemUtility.CreateFolderItem);
            this.ToolbarItems.Add(this._toolbarItemUtility.CheckBoxItem);
            // Copy and Cut are created on every platform but only added to the toolbar outside
            // iOS. On iOS their priorities 3 and 4 are left unused.
            if (Device.RuntimePlatform != Device.iOS)
            {
                this.ToolbarItems.Add(this._toolbarItemUtility.CopyItem);
                this.ToolbarItems.Add(this._toolbarItemUtility.CutItem);
            }
            this.ToolbarItems.Add(this._toolbarItemUtility.PasteItem);

            // Search range
            _toolbarItemUtility.SearchedPath = txtDir.Text;
        }


        #endregion

        #region Event processing

        /// <summary>
        /// Search Path Button event
        /// Processing when searching for directories and files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnSearchClick(object sender, EventArgs e)
        {
            try
            {
                // Any earlier expansion refers to the old list, so it is dropped before the list
                // is rebuilt.
                _index = -1;
                SearchCountUp();
                // The toolbar, both buttons and the list are locked while the search runs. The
                // finally block unlocks the list, the up button and the toolbar on every exit,
                // including the early returns for a bad path.
                _toolbarItemUtility.DisableToolbarItem();
                btnSearch.IsEnabled = false;
                btnToUp.IsEnabled = false;
                this.lblError.Text = string.Empty;
                lblResult.Text = string.Empty;
                lvResult.IsEnabled = false;
                lvResult.IsCheckBoxShowing = false;

                // Cancel already stow folder calculation process
                if (this._CancelTokenSource != null)
                {
                    // Stops a folder size calculation still running for the previous listing
                    // before FileList is cleared, since that calculation was handed this same
                    // collection.
                    this._CancelTokenSource.Cancel();
                }

                // Clear data
                if (FileList == null)
                {
                    FileList = new ObservableCollection<FileInfo>();
                }
                else
                {
                    // Clear keeps the same collection instance that the toolbar commands were
                    // given in InitializeToolbar.
                    FileList.Clear();
                }
                // Unbinding while the background task fills FileList keeps those additions away
                // from the list view. The collection is bound again once the task finishes.
                lvResult.ItemsSource = null;

                // Set search criteria
                _toolbarItemUtility.SearchedPath = this.txtDir.Text.Replace("\\", "/");
                // Writes the normalized path back, so typing "\sdcard\Download" leaves
                // "/sdcard/Download" in both SearchedPath and the path box.
                this.txtDir.Text = _toolbarItemUtility.SearchedPath;

                // Check the search target
                if (string.IsNullOrEmpty(_toolbarItemUtility.SearchedPath))
                {
                    // An empty path stops the search with an alert and a result message. The
                    // finally block still runs and shows that message.
                    await DisplayAlert(AppResources.InputConfirmation, AppResources.EnterCorrectDirectoryName, AppResources.OK);
                    lblResult.Text = AppResources.EnterCorrectDirectoryName;
                    return;
                }

                // If the path does not exist, it is an error without searching
                if (!DirectoryService.Exists(_toolbarItemUtility.SearchedPath))
                {
                    // A path that DirectoryService reports as missing stops the same way, before
                    // any listing is attempted.
                    await DisplayAlert(AppResources.ToConfirmPresenceOfFolder, AppResources.DirectoryDoesNotExist, AppResources.OK);
                    lblResult.Text = AppResources.DirectoryDoesNotExist;
                    return;
                }

                Indicator.ShowIndicator();

                // Search for directories and files
                await Task.Run(delegate
                {
                    // Set candidate lists of searched folder and files.
                    if (App.Settings.ShowLastOpenedFolder && string.IsNullOrEmpty(App.IntentFilePath))
                    {
                        // Remembers the folder only when the setting is on and the page is not
                        // picking for another app, so picker sessions do not change the folder
                        // opened next time.
                        App.Settings.LastOpenedFolderPath = _toolbarItemUtility.SearchedPath;
                        DependencyService.Get<ISettingService>().Save(App.Settings);
                    }

                    // Search folder list
                    string[] cDirs = DirectoryService.GetDirectories(_toolbarItemUtility.SearchedPath);
                    // Folders are sorted and added first, so they come before files in the list.
                    CollectionUtility.Sort(ref cDirs);

                    foreach (string dir in cDirs)
                    {
                        // The name keeps its leading slash, so "/sdcard/Music" gives "/Music".
                        // Files below use Path.GetFileName instead, so "/sdcard/a.txt" gives
                        // "a.txt" with no slash.
                        string dirName = dir.Substring(dir.LastIndexOf("/"));
                        string errMsg1 = string.Empty;
                        string errMsg2 = string.Empty;
                        // Folders pass DirectoryService, -1 and false, where files pass
                        // FileService, 0 and true.
                        ExplorerUtility.SetFileList(DirectoryService, FileSystemType.Local, FileList, dir, dirName, -1, false, out errMsg1, out errMsg2);
                        if (!string.IsNullOrEmpty(errMsg1))
                        {
                            // The labels belong to the UI, so the worker thread posts the error to
                            // the main thread and the loop goes on with the next entry. Each
                            // failing entry overwrites the previous text, so only one error pair
                            // remains visible.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                lblResult.Text = errMsg1;
                                lblError.Text = errMsg2;
                                return;
                            });
                        }
                    }

                    // Search file list
                    if (string.IsNullOrEmpty(App.IntentFilePath) || !Common.IsFolderSelectMode(App.IntentFilePath))
                    {
                        // Files are skipped in folder-select picker mode, so only folders are
                        // offered there.
                        string[] cFiles = DirectoryService.GetFiles(_toolbarItemUtility.SearchedPath);
                        CollectionUtility.Sort(ref cFiles);

                        foreach (string file in cFiles)
                        {
                            string fileName = System.IO.Path.GetFileName(file);
                            string errMsg1 = string.Empty;
                            string errMsg2 = string.Empty;
                            ExplorerUtility.SetFileList(FileService, FileSystemType.Local, FileList, file, fileName, 0, true, out errMsg1, out errMsg2);
                            if (!string.IsNullOrEmpty(errMsg1))
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    lblResult.Text = errMsg1;
                                    lblError.Text = errMsg2;
                                    return;
                                });
                            }
                        }
                    }
                });

                // Display the search results
                lvResult.ItemsSource = FileList;

                // An empty folder shows FolderEmpty and returns before any size calculation is
                // started.
                if (FileList.Count == 0)
                {
                    lblResult.Text = AppResources.FolderEmpty;
                    return;
                }
                // Only lists longer than LimitListCount, six rows or more, are repositioned, and
                // the code then waits half a second before going on.
                if (FileList.Count > LimitListCount)
                {
                    // Hide specified rows at the top because search results are hidden by the menu bar at the top of the screen when searching.
                    Common.ShowListViewStartPosition(this.lvResult, FileList[0]);
                    await Task.Delay(500);
                }

                // Display of file capacity and number
                if (App.Settings.ShowFolderSize)
                {
                    // Each search that reaches this point makes a new token source; the one from
                    // the previous search was cancelled near the top of this method. The token
                    // goes to Common.UpdateFolderSize together with the freshly filled FileList.
                    this._CancelTokenSource = new CancellationTokenSource();
                    this._Token = this._CancelTokenSource.Token;

                    // Start subfolder files capacity calculation processing
                    Common.UpdateFolderSize(FileList, this._Token);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Unreadable folders show the access message. On Android with AndroidVersionCode
                // at least 7, a listing of "/" is replaced by a fixed set of seven top-level
                // folders, so the user can still move down from the root. Other paths get their
                // entries from SetExternalStoragePath and SetDataStoragePath.
                lblResult.Text = AppResources.UnauthorizedAccessException;
                this.lblError.Text = ex.Message;

                // Workaround: Android8 or later
                // Add restricted directory and data storage path
                if ((Device.RuntimePlatform == Device.Android) && (Common.AndroidVersionCode >= 7))
                {
                    if (txtDir.Text == "/")
                    {
                        if (FileList != null)
                        {
                            FileList.Clear();
                        }
                        // Each entry uses the same string as both its full path and its display
                        // name, for example "/mnt" for both, with the folder icon resource. The
                        // entries are added on the main thread and bound right after.
                        FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", "/etc", "/etc", false, 0));
                        FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", "/mnt", "/mnt", false, 0));
                        FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", "/proc", "/proc", false, 0));
                        FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", "/sdcard", "/sdcard", false, 0));
                        FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", "/storage", "/storage", false, 0));
                        FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", "/system", "/system", false, 0));
                        FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", "/vendor", "/vendor", false, 0));
                        lvResult.ItemsSource = FileList;
                    }
                    else
                    {
                        // Both helpers append to FileList in this order, and each adds entries
                        // only when its own Android version check and path match succeed.
                        SetExternalStoragePath();
                        SetDataStoragePath();
                    }
                }
            }
            catch (Exception ex)
            {
                // Workaround: Android8 or later
                // Add restricted directory and data storage path
                if (ex.GetType() == typeof(System.IO.DirectoryNotFoundException))
                {
                    // A missing folder also gets the storage entries. The helpers check the
                    // platform and version themselves, so on other platforms this adds nothing.
                    SetExternalStoragePath();
                    SetDataStoragePath();
                }

                lblError.Text = ex.Message;
                // Search is re-enabled so the user can correct the path and try again.
                btnSearch.IsEnabled = true;
                LogUtility.OutPutError(ex);
            }
            finally
            {
                // Each label's visibility follows whether it has text, which also hides messages
                // from the previous search once they were cleared at the start.
                if (!string.IsNullOrEmpty(lblResult.Text))
                {
                    lblResult.IsVisible = true;
                }
                else
                {
                    lblResult.IsVisible = false;
                }

                if (!string.IsNullOrEmpty(lblError.Text))
                {
                    lblError.IsVisible = true;
                }
                else
                {
                    lblError.IsVisible = false;
                }
                lvResult.IsEnabled = true;
                abs.IsEnabled = true;
                btnToUp.IsEnabled = true;

                _toolbarItemUtility.EnableToolbarItem();

                // Hiding is also reached on the early returns, before this method's own
                // ShowIndicator call ran. OnAppearing shows the indicator before calling here, so
                // it is hidden in those cases too.
                Indicator.HideIndicator();

                Common.EnableSearchButton(btnSearch);
            }
        }

        /// <summary>
        /// Adds folder entries for the current path from the device's storage locations instead of
        /// from a directory listing, on Android with AndroidVersionCode at least 7. Under
        /// "/storage/emulated" it adds "/0". Under any other path starting with "/storage", it
        /// takes the external and internal storage paths from the device service and, for each one
        /// that contains the current path, keeps the next path segment after it. Errors are logged,
        /// and the list is left as far as it got.
        /// </summary>
        private void SetExternalStoragePath()
        {
            try
            {
                if ((Device.RuntimePlatform == Device.Android) && (Common.AndroidVersionCode >= 7))
                {
                    List<string> paths = new List<string>();
                    List<string> inPaths = new List<string>();

                    if (txtDir.Text == "/storage/emulated")
                    {
                        inPaths.Add("/0");
                    }
                    else if (txtDir.Text.StartsWith("/storage"))
                    {
                        paths.Add(DependencyService.Get<IDeviceService>().GetExternalStoragePath());
                        paths.Add(DependencyService.Get<IDeviceService>().GetInternalStoragePath());

                        // Identical paths from the two services collapse into one.
                        paths = paths.Distinct().ToList();

                        paths.ForEach(delegate (string path)
                        {
                            if (!string.IsNullOrEmpty(path))
                            {
                                if (path.Contains(txtDir.Text))
                                {
                                    // For example, with the path box at "/storage" and a reported
                                    // path of "/storage/emulated/0", Replace leaves "/emulated/0".
                                    // That string has a slash after its first character, at index
                                    // 9, so Substring keeps "/emulated/", the trailing slash is
                                    // cut, and "/emulated" is added.
                                    path = path.Replace(txtDir.Text, "");
                                    if (path.Substring(1).Contains("/"))
                                    {
                                        path = path.Substring(0, path.IndexOf("/", 1) + 1);
                                        if (path.EndsWith("/"))
                                        {
                                            path = path.Substring(0, path.Length - 1);
                                        }
                                    }
                                    inPaths.Add(path);
                                }
                            }
                        });
                    }

                    inPaths.ForEach(delegate (string path)
                    {
                        if (!string.IsNullOrEmpty(path))
                        {
                            // Builds the entry from the current folder plus the segment, such as
                            // "/storage/emulated", and from the segment alone.
                            FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", txtDir.Text + path, path, false, 0));
                            lvResult.ItemsSource = FileList;
                        }
                    });

                    paths.Clear();
                    inPaths.Clear();
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// Adds one entry for this app's package folder when the path box is at one of the two
        /// Android/data folders checked below and AndroidVersionCode is at least 10. Errors are
        /// only logged.
        /// </summary>
        private void SetDataStoragePath()
        {
            try
            {
                if ((Device.RuntimePlatform == Device.Android) && (Common.AndroidVersionCode >= 10))
                {
                    List<string> inPaths = new List<string>();

                    // The match ignores case, so "/SDCard/android/Data" also counts. The
                    // string.Format calls only join constant parts into "/sdcard/Android/data" and
                    // "/storage/emulated/0/Android/data".
                    if (txtDir.Text.ToLower() == string.Format("/sdcard{0}", "/Android/data").ToLower() ||
                        txtDir.Text.ToLower() == string.Format("{0}{1}", "/storage/emulated/0", "/Android/data").ToLower())
                    {
                        string packageName = DependencyService.Get<IAssemblyService>().GetPackageName();
                        // For a package name p, the entry becomes the current folder plus "/p",
                        // for example "/sdcard/Android/data/p".
                        inPaths.Add("/" + packageName);
                    }

                    inPaths.ForEach(delegate (string path)
                    {
                        if (!string.IsNullOrEmpty(path))
                        {
                            FileList.Add(new FileInfo(FileSystemType.Local, "ExplorerDx.Resources.Images.FolderIcon.png", txtDir.Text + path, path, false, 0));
                            lvResult.ItemsSource = FileList;
                        }
                    });

                    inPaths.Clear();
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        private void ListLayer_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {

        }

        /// <summary>
        /// Event when the screen size is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AbsolutePageXaml_SizeChanged(object sender, EventArgs e)
        {
            // Lays out the list area again whenever the page size changes.
            try
            {
                double width = this.Width;
                double height = this.Height;

                // Width and height go by reference, so the values used below are whatever
                // Common.SetAbsoleteLayoutSize leaves in them.
                Common.SetAbsoleteLayoutSize(this.lblResult, this.lblError, ref height, ref width);

                //Height of ListView to set
                if (Device.RuntimePlatform == Device.iOS)
                {
                    //For iosdevice 
                    height = height - 205;
                }
                else
                {
                    // A fixed amount is taken off the height: 205 on iOS and 190 elsewhere. A
                    // height of 800 gives 595 on iOS and 610 on Android.
                    height = height - 190;
                }

                //For frame 
                AbsoluteLayout.SetLayoutFlags(frameLayer, AbsoluteLayoutFlags.PositionProportional);
                // With PositionProportional, X and Y are fractions of the layout while width and
                // height stay absolute, so the frame sits at the top left with the computed width
                // and its natural height.
                AbsoluteLayout.SetLayoutBounds(frameLayer, new Rectangle(0, 0, width, AbsoluteLayout.AutoSize));

                //For the blue Layer which is behind the white frame
                AbsoluteLayout.SetLayoutFlags(bgLayer, AbsoluteLayoutFlags.PositionProportional);
                // The background layer is centred horizontally and placed a quarter of the way
                // down, at the same width.
                AbsoluteLayout.SetLayoutBounds(bgLayer, new Rectangle(.5, .25, width, AbsoluteLayout.AutoSize));

                //For the actual list for Search Results
                AbsoluteLayout.SetLayoutFlags(lvResult, AbsoluteLayoutFlags.PositionProportional);
                // The list spans the full page width rather than the adjusted width, and uses the
                // reduced height.
                AbsoluteLayout.SetLayoutBounds(lvResult, new Rectangle(0, 0, this.Width, height));

                // The outer layout's requested height copies the list's current Height.
                abs.HeightRequest = lvResult.Height;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError("LocalListPage.AbsolutePageXaml_SizeChanged:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Hardware back button
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackButtonPressed()
        {
            // Cancel already stow folder calculation process
            if (this._CancelTokenSource != null)
            {
                // Cancels the folder size calculation before leaving the folder. Nulling the
                // source keeps OnSearchClick and Dispose from calling it again after it has been
                // disposed.
                _CancelTokenSource.Cancel();
                _CancelTokenSource.Dispose();
                _CancelTokenSource = null;
            }

            // Common.PageBackButtonPress decides the result and gets OnSearchClick as the way to
            // list the folder again. The boolean tells Xamarin.Forms whether the back press was
            // handled.
            return Common.PageBackButtonPress(txtDir, new ButtonClick(OnSearchClick), null);
        }

        private async void OnToUpClick(object sender, EventArgs e)
        {
            // Shows the indicator, then routes the up button through OnBackButtonPressed on the
            // main thread, so both buttons leave a folder the same way. The handled result is
            // ignored here.
            Indicator.ShowIndicator();
            await Task.Run(delegate
            {
                Task.Delay(0).Wait();
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.OnBackButtonPressed();
                });
            });
        }

        /// <summary>
        /// Processing when navigating To in Navigation.NavigationStack
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Points the shared indicator back at this page and shows it, so it is visible while
            // the search starts.
            InitializeIndicator();
            Indicator.ShowIndicator();            

            // Every appearance lists the folder in the path box again, including returns from
            // other pages. OnSearchClick is async void, so it is not awaited here.
            OnSearchClick(null, null);
            await Task.Delay(0);
        }

        /// <summary>
        /// Processing when navigating FROM in Navigation.NavigationStack
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        #endregion

        /// <summary>
        /// Releases the token source and the toolbar utility, then drops FileList and the page
        /// content. OnDispose calls it after unbinding the list.
        /// </summary>
        public new void Dispose()
        {
            try
            {
                if (_CancelTokenSource != null)
                {
                    // Cancelled before disposal, so a running size calculation sees the
                    // cancellation.
                    _CancelTokenSource.Cancel();
                    _CancelTokenSource.Dispose();
                    _CancelTokenSource = null;
                }
                if (_toolbarItemUtility != null)
                {
                    _toolbarItemUtility.Dispose();
                    _toolbarItemUtility = null;
                }

                if (FileList != null)
                {
                    // If OnSearchClick runs after this, it makes a new collection because FileList
                    // is null.
                    FileList = null;
                }

                // Clearing Content detaches the whole control tree from the page.
                this.Content = null;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError("LocalListPage.Dispose:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        public override void OnDispose()
        {
            // The base cleanup runs first. The list is then unbound, so it no longer refers to
            // FileList before Dispose nulls it.
            base.OnDispose();

            if (this.lvResult.ItemsSource != null)
            {
                this.lvResult.ItemsSource = null;
            }

            Dispose();

            // Requests a full garbage collection once everything above has been released.
            GC.Collect();
        }
    }
}
