/*
 * Browses a folder on an SMB share and lists its sub-folders and files in a list view bound to
 * LanList. Each time the page appears it logs on to _host on a worker thread and, if that works,
 * runs the search routine. The search routine empties LanList, fills it off the UI thread through
 * ExplorerUtility.SetFileList and then binds it again. The same search delegate is handed to every
 * list cell, to the toolbar commands and to the back-button helper, so those all reload the list
 * through it. _index, LanList and the toolbar utility's SearchedPath are shared by the selection
 * handler, the toolbar commands and the search, and every search resets them.
 */
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using static ExplorerDx.Models.Common;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using ExplorerDx.Controls;
using SharedLibrary.Utility;
using ImageUtility = ExplorerDx.Models.ImageUtility;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using ExplorerDx.ViewModels;
using System.Collections.ObjectModel;

namespace ExplorerDx.Views
{
    /// <summary>
    ///  LAN一覧画面。
    /// </summary>
    public partial class LanListPage : BaseContentPage
    {
        /// <summary>
        /// Threshold for long lists: above five entries, selecting the last row scrolls it to the
        /// end, and a finished search moves the list back to its first entry.
        /// </summary>
        private const int LimitListCount = 5;
        /// <summary>
        /// Connection details used for logon, for building returned paths and for the back-button
        /// helper; both constructors set it before Initialize, which reads its Url().
        /// </summary>
        private HostInfo _host;
        private ButtonClick _btnClick;
        /// <summary>
        /// The search clears and refills this collection in place, so the toolbar commands, which
        /// receive this instance in InitializeToolbar, keep seeing the current listing.
        /// </summary>
        public ObservableCollection<FileInfo> LanList { get; set; }
        /// <summary>
        /// Resolved once when the page is built and shared by the connect routine, the search and
        /// Dispose, which closes it.
        /// </summary>
        private ISmbService smbService = DependencyService.Get<ISmbService>();
        private ToolbarItemUtility _toolbarItemUtility = new ToolbarItemUtility();
        /// <summary>
        /// Position in LanList of the row that is currently expanded, or -1 when no row is; each
        /// new search sets it back to -1.
        /// </summary>
        private int _index = -1;

        /// <summary>
        /// LanListPageを初期化します。
        /// </summary>
        public LanListPage(HostInfo lanInfo, string searchPath)
            : base(false)
        {
            _host = lanInfo;
            InitializeComponent();
            // LAN一覧画面を初期化します。
            this.Initialize();

            // This runs after Initialize, so the given path replaces the host URL that Initialize
            // wrote into the text box and becomes the folder the first search lists.
            txtDir.Text = searchPath;
        }
        public LanListPage(HostInfo lanInfo)
            : base(false)
        {
            _host = lanInfo;
            InitializeComponent();
            // LAN一覧画面を初期化します。
            this.Initialize();
        }
        /// <summary>
        ///  LAN一覧画面を初期化します。
        /// </summary>
        private void Initialize()
        {
            // No row is expanded on a freshly set-up page.
            _index = -1;
            {
                this.Title = "LAN";

                // 画面の表示状態を初期化します。
                lblResult.IsVisible = false;

                // 上部レイアウトの余白を0に設定します。
                topLayout.Margin = 0;
                topLayout.Padding = 0;

                // 各コントロールの余白を設定します。
                btnToUp.Margin = new Thickness(0, 2.5, 0, 0);
                txtDir.Margin = new Thickness(0, 0, 0, 2.5);
                lblResult.Margin = new Thickness(0);

                // 上へボタンの背景色を透明に設定します。
                btnToUp.BackgroundColor = Color.Transparent;

                // フォームのエラーメッセージの余白を設定します。
                lblError.Margin = new Thickness(10, 10, 0, 0);

                // きりくるくるの初期化
                this.InitializeIndicator();

                // ファイル一覧の初期化
                LanList = new ObservableCollection<FileInfo>();

                // Kept in a field so the cells and the toolbar commands all call the same search
                // routine; it must be set before InitializeToolbar, which passes it on.
                _btnClick = OnSearchClick;
                // Every row cell gets the page, the path box, the search delegate and the list
                // view, so a cell can change the path and start a new listing.
                this.lvResult.ItemTemplate = new DataTemplate(() =>
                {
                    return new FileListViewCell(this, txtDir, _btnClick, lvResult);
                });

                this.lvResult.HasUnevenRows = true;

                // 一覧のタップイベント
                lvResult.ItemSelected += async (object s, SelectedItemChangedEventArgs e) =>
                {
                    try
                    {
                        // When another app opened this one with a path, a tap hands a path back to
                        // that app instead of expanding the row.
                        if (!string.IsNullOrEmpty(App.IntentFilePath))
                        {
                            _index = LanList.IndexOf(e.SelectedItem as FileInfo);

                            string selectedPath = LanList[_index].Path.Replace("file://", "smb://");
                            if (!_host.IsGuest)
                            {
                                selectedPath = $"user:{_host.UserName}/pass:{_host.Password}/" + selectedPath;
                            }

                            // In folder-select mode a folder is returned with a trailing slash. A
                            // folder tapped outside that mode does not return and falls through to
                            // the expand logic below.
                            if (Common.IsFolderSelectMode(App.IntentFilePath) && !LanList[_index].IsFile)
                            {
                                DependencyService.Get<IApplicationService>().ReturnApp(selectedPath + "/");
                                return;
                            }
                            else if (LanList[_index].IsFile)
                            {
                                DependencyService.Get<IApplicationService>().ReturnApp(selectedPath);
                                return;
                            }
                        }
                        // Collapses the row expanded before. Writing the item back through the
                        // indexer raises a Replace notification, so the list view redraws that
                        // row.
                        if (_index != -1)
                        {
                            FileInfo fileInfoTemp = LanList[_index];
                            fileInfoTemp.Expand = false;
                            LanList[_index] = fileInfoTemp;
                        }

                        // IndexOf gives -1 when the selection is null or is not in LanList; no row
                        // is expanded then.
                        _index = LanList.IndexOf(e.SelectedItem as FileInfo);
                        if (_index != -1)
                        {
                            FileInfo fileInfo = LanList[_index];
                            fileInfo.Expand = true;
                            LanList[_index] = fileInfo;
                        }
                        // With more than LimitListCount rows, selecting the last row scrolls it to
                        // the end of the view, so the newly expanded row is shown at the bottom.
                        if (LanList != null &&
                            LanList.Count > LimitListCount &&
                            LanList.Last() == (e.SelectedItem as FileInfo))
                        {
                            lvResult.ScrollTo(LanList[LanList.Count - 1], ScrollToPosition.End, true);
                        }
                        await Task.Delay(0);
                    }
                    catch (Exception ex)
                    {
                        // The finally block below only shows lblError when it has text; this
                        // handler never hides it again.
                        lblError.Text = ex.Message;
                        LogUtility.OutPutError($"{nameof(LanListPage)}.{nameof(this.lvResult)}.{nameof(lvResult.ItemSelected)}:{Environment.NewLine}{ex.Message}{Environment.NewLine}{ex.StackTrace}");
                    }
                    finally
                    {
                        // 表示状態を設定します。
                        if (!string.IsNullOrEmpty(lblError.Text))
                            lblError.IsVisible = true;
                    }
                };

                // テキスト変更時の挙動
                this.txtDir.TextChanged += async (object s, TextChangedEventArgs e) =>
                {
                    // 検索ボタンを押せるように
                    btnSearch.IsEnabled = true;
                    await Task.Delay(0);
                };

                // テキストフィールドを入力可能にします
                this.txtDir.IsEnabled = true;

                // 共有PCのURLをテキストフィールドに格納
                this.txtDir.Text = _host.Url();

                // ツールバー初期化
                InitializeToolbar();
            }
        }
        private void InitializeIndicator()
        {
            // Common.Indicator is static and shared between pages. Pointing it at this page's
            // bgLayer and frameLayer is repeated in OnAppearing, so the spinner targets this page
            // after another page has set it.
            Common.Indicator.Page = this;
            Common.Indicator.RelativeLayout = null;
            Common.Indicator.ScrollView = null;
            Common.Indicator.View = bgLayer;
            Common.Indicator.Frame = frameLayer;
        }
        /// <summary>
        ///  ツールバーを初期化します。
        /// </summary>
        private void InitializeToolbar()
        {
            // メモリリーク対応
            _toolbarItemUtility.Dispose();

            // The toolbar is cleared before it is rebuilt, so calling this again does not add the
            // items twice.
            if (this.ToolbarItems != null)
            {
                this.ToolbarItems.Clear();
            }
            // iOS uses the smaller 30-pixel folder icon; other platforms use the 40-pixel one.
            string createFolderImageSource = "createfolder40white.png";
            // Priority goes up by one for each item as it is created, from 1 for create-folder to
            // 5 for paste.
            int priority = 1;
            if (Device.RuntimePlatform == Device.iOS)
            {
                createFolderImageSource = "createfolder30white.png";
            }

            // The utility gets the result and error labels and the list view, and is set to the
            // SMB file system, before the item commands are requested from it.
            _toolbarItemUtility.Initialize(ToolbarItems,
                                           lblError,
                                           lblResult,
                                           lvResult,
                                           FileSystemType.SMB);
            _toolbarItemUtility.CreateFolderItem = new ToolbarItem()
            {
                IconImageSource = ImageUtility.FromFile(createFolderImageSource),
                Text = AppResources.CreateNewFolder,
                Priority = priority,
                Order = ToolbarItemOrder.Primary,
                Command = _toolbarItemUtility.GetCommandForCreateNewFolder(this, _btnClick)
            };

            priority++;
            _toolbarItemUtility.CheckBoxItem = new ToolbarItem()
            {
                IconImageSource = ImageUtility.FromFile("check40white.png"),
                Text = AppResources.Check,
                Priority = priority,
                Order = ToolbarItemOrder.Primary,
                Command = _toolbarItemUtility.GetCommandCheckBox(this, _btnClick, LanList)
            };

            priority++;
            _toolbarItemUtility.CopyItem = new ToolbarItem()
            {
                Text = AppResources.Copy,
                Priority = priority,
                Order = ToolbarItemOrder.Secondary,
                Command = _toolbarItemUtility.GetCommandCopy(this, _btnClick, LanList)
            };

            priority++;
            _toolbarItemUtility.CutItem = new ToolbarItem()
            {
                Text = AppResources.Cut,
                Priority = priority,
                Order = ToolbarItemOrder.Secondary,
                Command = _toolbarItemUtility.GetCommandCut(this, _btnClick, LanList)
            };

            priority++;
            _toolbarItemUtility.PasteItem = new ToolbarItem()
            {
                IconImageSource = ImageUtility.FromFile("paste40.png"),
                Text = AppResources.Paste,
                Priority = priority,
                Order = ToolbarItemOrder.Secondary,
                Command = _toolbarItemUtility.GetCommandPaste(this, _btnClick)
            };

            // iOS gets create-folder, check and paste. Other platforms also get copy and cut,
            // which go in the secondary (overflow) order.
            this.ToolbarItems.Add(_toolbarItemUtility.CreateFolderItem);
            this.ToolbarItems.Add(_toolbarItemUtility.CheckBoxItem);
            if (Device.RuntimePlatform != Device.iOS)
            {
                this.ToolbarItems.Add(_toolbarItemUtility.CopyItem);
                this.ToolbarItems.Add(_toolbarItemUtility.CutItem);
            }
            // After the items are added, SearchedPath is seeded with the text box content. At this
            // point that is the host URL, and the constructor's search path if one was given.
            this.ToolbarItems.Add(_toolbarItemUtility.PasteItem);

            // 検索フォルダの初期化
            _toolbarItemUtility.SearchedPath = txtDir.Text;
        }

        /// <summary>
        /// 接続イベントを処理します。
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs" /> instance that contains the event data.</param>
        private async void OnConnectClick(object sender, EventArgs e)
        {
            // Logs on first and only searches after a logon that reports no error; the finally
            // block always hides the indicator and syncs label visibility.
            try
            {
                // インジケーターの表示
                Common.Indicator.ShowIndicator();

                // Logon runs on a worker thread and reports failure only through the error string
                // it fills by ref; an empty string means it succeeded.
                string connectTestResult = await Task.Run(() =>
                {
                    string errorMessage = string.Empty;

                    // SMBサーバーに接続
                    smbService.SetHostInfo(_host);

                    smbService.Logon(ref errorMessage);

                    return errorMessage;
                });

                // On failure the error is shown, the connect button stays visible so the user can
                // try again, and the return skips the search; finally still hides the indicator.
                if (!string.IsNullOrEmpty(connectTestResult))
                {
                    lblError.Text = connectTestResult;

                    lblError.IsVisible = true;
                    btnConnect.IsVisible = true;
                    return;
                }

                // OnSearchClick is async void, so this call returns at its first await, and the
                // finally below runs while the listing may still be in progress; the search shows
                // and hides the indicator itself.
                btnConnect.IsVisible = false;

                // 検索処理
                OnSearchClick(null, null);
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                btnConnect.IsVisible = true;

                // ログ出力関連処理
                LogUtility.OutPutError(ex);
            }
            finally
            {
                // 表示状態を設定します。
                lblResult.IsVisible = !string.IsNullOrEmpty(lblResult.Text) ? true : false;
                // Each label is shown only when it has text, so a successful connect with empty
                // labels hides both.
                lblError.IsVisible = !string.IsNullOrEmpty(lblError.Text) ? true : false;

                // ぐるぐる消します
                Common.Indicator.HideIndicator();
            }
        }

        /// <summary>
        ///  検索ボタンが押下された場合の挙動
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs" /> instance that contains the event data.</param>
        private async void OnSearchClick(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt, so any expanded-row index from before would point at the
                // wrong entry.
                _index = -1;
                //ボタン無効化
                Common.SearchCountUp();
                // The toolbar, search button, up button and list are disabled for the whole
                // search; the finally block turns them back on on every path, early returns
                // included.
                _toolbarItemUtility.DisableToolbarItem();
                btnSearch.IsEnabled = false;
                btnToUp.IsEnabled = false;

                lblError.Text = string.Empty;
                lblResult.Text = string.Empty;

                lvResult.IsEnabled = false;
                lvResult.IsCheckBoxShowing = false;

                // Cleared rather than replaced where possible, so holders of the current instance
                // see the new listing.
                if (LanList == null)
                {
                    LanList = new ObservableCollection<FileInfo>();
                }
                else
                {
                    LanList.Clear();
                }

                // While detached, the worker thread's additions to LanList reach no view; the list
                // is bound again once filling is done.
                lvResult.ItemsSource = null;

                // フォルダ直下まで検索する場合
                string searchPath = txtDir.Text;
                // Adds a trailing slash so the share lists the folder's direct contents.
                // Backslashes become slashes only after this check: "\\pc\share" becomes
                // "\\pc\share/" and then "//pc/share/".
                if (!searchPath.EndsWith("/"))
                {
                    searchPath += "/";
                }

                _toolbarItemUtility.SearchedPath = searchPath.Replace("\\", "/");
                txtDir.Text = _toolbarItemUtility.SearchedPath;

                if (string.IsNullOrEmpty(_toolbarItemUtility.SearchedPath))
                {
                    await DisplayAlert(AppResources.InputConfirmation, AppResources.EnterCorrectDirectoryName, AppResources.OK);
                    lblResult.Text = AppResources.EnterCorrectDirectoryName;
                    return;
                }

                // 指定したフォルダが存在しない場合、メッセージを表示します。
                if (!smbService.Exists(_toolbarItemUtility.SearchedPath))
                {
                    // The existence check runs on the UI thread, before the indicator is shown.
                    await DisplayAlert(AppResources.ToConfirmPresenceOfFolder, AppResources.DirectoryDoesNotExist, AppResources.OK);
                    lblResult.Text = AppResources.DirectoryDoesNotExist;
                    return;
                }
                // インジケーターの表示
                Common.Indicator.ShowIndicator();

                // 重いからタスクにしたい
                await Task.Run(() =>
                {
                    string[] directories = smbService.GetDirectories(_toolbarItemUtility.SearchedPath);
                    CollectionUtility.Sort(ref directories);

                    // フォルダを表示
                    foreach (string directory in directories)
                    {
                        string displayName = directory.Substring(directory.LastIndexOf("/"));

                        string errMsg1 = string.Empty;
                        string errMsg2 = string.Empty;

                        ExplorerUtility.SetFileList(smbService,
                                                    FileSystemType.SMB,
                                                    LanList,
                                                    directory,
                                                    displayName,
                                                    decimal.MinusOne,
                                                    false,
                                                    out errMsg1,
                                                    out errMsg2);

                        // Errors are sent to the UI thread. A later failing entry overwrites an
                        // earlier message, so only the last failure's text stays.
                        if (!string.IsNullOrEmpty(errMsg1))
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                lblResult.Text = errMsg1;
                                lblError.Text = errMsg2;
                            });
                        }
                    }

                    // Files are listed unless another app asked for a folder; in folder-select
                    // mode only folders appear.
                    if (string.IsNullOrEmpty(App.IntentFilePath) ||
                        !Common.IsFolderSelectMode(App.IntentFilePath))
                    {
                        // ファイルを表示
                        string[] files = smbService.GetFiles(_toolbarItemUtility.SearchedPath);
                        CollectionUtility.Sort(ref files);
                        foreach (string file in files)
                        {
                            // Unlike folders, file names are shown without a leading slash, for
                            // example "a.txt".
                            string displayName = System.IO.Path.GetFileName(file);

                            string errMsg1 = string.Empty;
                            string errMsg2 = string.Empty;

                            ExplorerUtility.SetFileList(smbService,
                                                        FileSystemType.SMB,
                                                        LanList,
                                                        file,
                                                        displayName,
                                                        decimal.Zero,
                                                        true,
                                                        out errMsg1,
                                                        out errMsg2);

                            if (!string.IsNullOrEmpty(errMsg1))
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    lblResult.Text = errMsg1;
                                    lblError.Text = errMsg2;
                                });
                            }
                        }
                    }
                });

                // Binding again after filling shows the complete sorted listing at once.
                lvResult.ItemsSource = LanList;
                // An empty folder shows the FolderEmpty message; the return still runs the finally
                // block, which shows that label.
                if (LanList.Count == 0)
                {
                    lblResult.Text = AppResources.FolderEmpty;
                    return;
                }
                else if (LanList.Count > LimitListCount)
                {
                    // Long lists are moved to their first entry, and the 500 ms delay keeps the
                    // indicator on screen before the finally block hides it.
                    Common.ShowListViewStartPosition(lvResult, LanList[0]);
                    // ぐるぐるが動かないのでドッカーワークス対応
                    await Task.Delay(500);
                }
            }
            catch(UnauthorizedAccessException ex)
            {
                // Access refusal shows a resource message in lblResult and the exception text in
                // lblError, without logging.
                lblResult.Text = AppResources.UnauthorizedAccessException;
                lblError.Text = ex.Message;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                // Other failures are logged. The search button is enabled here, and
                // Common.EnableSearchButton in finally also handles it.
                btnSearch.IsEnabled = true;

                // ログ出力関連処理
                LogUtility.OutPutError(ex);
            }
            finally
            {
                // 表示状態を設定します。
                lblResult.IsVisible = !string.IsNullOrEmpty(lblResult.Text) ? true : false;
                lblError.IsVisible = !string.IsNullOrEmpty(lblError.Text) ? true : false;

                // These run after every outcome, so a failed or empty search leaves the page
                // usable.
                lvResult.IsEnabled = true;
                abs.IsEnabled = true;
                btnToUp.IsEnabled = true;
                _toolbarItemUtility.EnableToolbarItem();
                // ぐるぐる消します
                Common.Indicator.HideIndicator();
                // 検索ボタン押せるように
                Common.EnableSearchButton(btnSearch);
            }
        }
        /// <summary>
        ///  リストレイヤーのアイテムが表示される場合
        /// </summary>
        private void ListLayer_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
        }

        /// <summary>
        ///  画面サイズが変更された場合の挙動
        /// </summary>
        private void AbsolutePageXaml_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // 画面の幅と高さを取得します。
                double width = base.Width;
                // The page size is then adjusted by Common for the labels' margins and padding,
                // through the ref parameters.
                double height = base.Height;
                // オブジェクト間のマージンとパディングの合計値を加算します。
                Common.SetAbsoleteLayoutSize(lblResult, lblError, ref height, ref width);

                // フォームボタンのサイズ変更を行います。
                if (Device.RuntimePlatform == Device.iOS)
                {
                    // A fixed 205 on iOS or 190 elsewhere is taken off for the controls above the
                    // list; for example, an adjusted height of 800 on Android leaves 610 for the
                    // list.
                    height -= 205;
                }
                else
                {
                    height -= 190;
                }

                // 遷移中のレイアウトサイズを調整します。
                AbsoluteLayout.SetLayoutFlags(frameLayer, AbsoluteLayoutFlags.PositionProportional);
                // With PositionProportional, x and y run from 0 to 1 of the layout while width
                // stays absolute: frameLayer is pinned to the top left at full width.
                AbsoluteLayout.SetLayoutBounds(frameLayer, new Rectangle(0, 0, width, AbsoluteLayout.AutoSize));

                // リストレイヤーのレイアウトサイズを変更します。
                AbsoluteLayout.SetLayoutFlags(bgLayer, AbsoluteLayoutFlags.PositionProportional);
                // bgLayer is centred horizontally and placed a quarter of the way down, with the
                // adjusted width.
                AbsoluteLayout.SetLayoutBounds(bgLayer, new Rectangle(0.5, 0.25, width, AbsoluteLayout.AutoSize));

                AbsoluteLayout.SetLayoutFlags(lvResult, AbsoluteLayoutFlags.PositionProportional);
                // The list uses the page's own Width, not the adjusted width, together with the
                // reduced height.
                AbsoluteLayout.SetLayoutBounds(lvResult, new Rectangle(0, 0, this.Width, height));

                // This reads the list view's current Height, which reflects the last completed
                // layout rather than the bounds just set.
                abs.HeightRequest = lvResult.Height;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError($"{nameof(LanListPage)}.{nameof(this.AbsolutePageXaml_SizeChanged)}:{Environment.NewLine}{ex.Message}{Environment.NewLine}{ex.StackTrace}");
            }
        }

        /// <summary>
        ///  バックボタンが押下された場合の挙動
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // The path box, the search delegate and the host go to the shared helper; its result
            // tells the platform whether the back press was handled.
            return Common.PageBackButtonPress(txtDir, OnSearchClick, _host);
        }

        /// <summary>
        /// Shows the indicator, then posts the same back handling as the hardware back button to
        /// the UI thread, unless there is no host.
        /// </summary>
        private async void OnToUpClick(object sender, EventArgs e)
        {
            // インジケーターの表示
            Common.Indicator.ShowIndicator();
            await Task.Run(() =>
            {
                // 共有ホストが取得できなければ明示的に何もしない
                if (_host == null)
                {
                    return;
                }
                Device.BeginInvokeOnMainThread(() => OnBackButtonPressed());
            });
        }

        /// <summary>
        /// ページ表示イベントを処理します。
        /// </summary>
        protected override async void OnAppearing()
        {
            // Each time the page appears, the indicator is pointed at this page again and a fresh
            // logon and search run, so coming back to the page reloads the listing.
            base.OnAppearing();

            {
                // きりくるくるの初期化
                this.InitializeIndicator();

                // インジケーターの表示
                Common.Indicator.ShowIndicator();

                // 大量の一覧の取得処理対応
                OnConnectClick(null, null);
                await Task.Delay(0);
            }
        }

        /// <summary>
        /// ページ非表示イベントを処理します。
        /// </summary>
        protected override void OnDisappearing()
        {
            // Nothing beyond the base behaviour happens on disappearing; resources are released in
            // OnDispose.
            base.OnDisappearing();
        }

        /// <summary>
        /// Fields are set to null after release, so a second call skips them; smbService.Close runs
        /// on every call.
        /// </summary>
        public void Dispose()
        {
            if(_toolbarItemUtility != null)
            {
                _toolbarItemUtility.Dispose();
                _toolbarItemUtility = null;
            }

            if(LanList != null)
            {
                LanList.Clear();
                LanList = null;
            }
            smbService.Close();
            Content = null;
        }
        public override void OnDispose()
        {
            base.OnDispose();
            // The list view is detached before Dispose clears LanList, so clearing sends it no
            // change notifications.
            if(lvResult.ItemsSource != null)
            {
                lvResult.ItemsSource = null;
            }
            this.Dispose();
            // A full garbage collection is forced after the page's objects have been released.
            GC.Collect();
        }
    }
}
