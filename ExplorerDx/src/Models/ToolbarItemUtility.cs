/*
 * Drives the toolbar of a file list page that browses a local, SMB or FTP location. It switches
 * which buttons are shown, builds one cached Command per button, and gates all of them with a
 * single enabled flag. Initialize must run first: it stores the page's toolbar list, labels and
 * list view, picks the directory and file services for the chosen file system, and clears the
 * cached commands. Copy and cut only record the checked entries under app-property keys. Paste
 * reads those entries back, chooses a transfer route from each entry's type and the current type,
 * and clears both keys afterward. Commands that change the file system call the page's search
 * delegate to reload the list.
 */
using ExplorerDx.Controls;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using FileInfo = ExplorerDx.ViewModels.FileInfo;

namespace ExplorerDx.Models
{
    /// <summary>
    /// The page assigns the five public ToolbarItem fields. InitToolbarItem and CheckBoxClicked
    /// then add or remove those same instances in ToolbarItems, so the fields must be set before
    /// either runs.
    /// </summary>
    public class ToolbarItemUtility
    {
        /// <summary>
        /// 作成
        /// </summary>
        public ToolbarItem CreateFolderItem;
        /// <summary>
        /// チェック
        /// </summary>
        public ToolbarItem CheckBoxItem;
        /// <summary>
        /// コピー
        /// </summary>
        public ToolbarItem CopyItem;
        /// <summary>
        /// 切取
        /// </summary>
        public ToolbarItem CutItem;
        /// <summary>
        /// 貼付
        /// </summary>
        public ToolbarItem PasteItem;

        /// <summary>
        /// 存在チェック貼付元
        /// </summary>
        private IExplorerService eService1;
        /// <summary>
        /// コピー/切取貼付元
        /// </summary>
        IExplorerService eService2;

        /// <summary>
        /// コマンド実行の可否
        /// </summary>
        private bool _toolbarEnabled = true;
        /// <summary>
        /// コマンド実行の可否
        /// </summary>
        public bool ToolbarEnabled
        {
            // Each Command's CanExecute lambda returns this flag. Only EnableToolbarItem and
            // DisableToolbarItem change it.
            get { return _toolbarEnabled; }
        }

        /// <summary>
        /// 対象ディレクトリ
        /// </summary>
        private Common.FileSystemType _type = Common.FileSystemType.Local;
        /// <summary>
        /// ツールバーリスト
        /// </summary>
        private IList<ToolbarItem> ToolbarItems { get; set; }
        /// <summary>
        /// エラーメッセージラベル
        /// </summary>
        private Label lblError { get; set; }
        /// <summary>
        /// 結果メッセージラベル
        /// </summary>
        private Label lblResult { get; set; }
        /// <summary>
        /// 検索結果一覧
        /// </summary>
        private EDListView lvResult { get; set; }
        /// <summary>
        /// 検索先ディレクトリ
        /// </summary>
        public string SearchedPath { get; set; }


        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="toolbarItems"></param>
        /// <param name="lblError"></param>
        /// <param name="lblResult"></param>
        /// <param name="lvResult"></param>
        /// <param name="type"></param>
        public void Initialize(IList<ToolbarItem> toolbarItems, Label lblError, Label lblResult, EDListView lvResult, Common.FileSystemType type)
        {
            // The command lambdas read lblError, lblResult, lvResult and ToolbarItems through
            // these fields each time they run, not at creation. A later Initialize therefore
            // redirects them even for commands that are already built.
            this.ToolbarItems = toolbarItems;
            this.lblError = lblError;
            this.lblResult = lblResult;
            this.lvResult = lvResult;
            // Starts empty until the page sets a directory. While it is empty, the paste command
            // returns without doing anything, and a new folder would be built as "/" plus the
            // entered name.
            SearchedPath = "";
            // The services must be chosen before any command runs, because the create, delete and
            // paste paths call eService1 and eService2 directly.
            InitializeType(type);

            // Dropping the cached commands makes each Get method build a new Command on its next
            // call. The new Command captures the page, delegate and file list passed then, not
            // those from an earlier Initialize.
            _CommandForCreateNewFolder = null;
            _CommandForCheckBox = null;
            _CommandForCopy = null;
            _CommandForCut = null;
            _CommandForPaste = null;
        }

        /// <summary>
        /// 初期化(検索種別)
        /// </summary>
        /// <param name="type"></param>
        private void InitializeType(Common.FileSystemType type)
        {
            // eService1 handles folder existence checks, folder deletes and local folder copy or
            // move. eService2 handles file deletes and local file copy or move. A type other than
            // these three leaves both services as they were.
            this._type = type;
            if(this._type == Common.FileSystemType.Local)
            {
                eService1 = Common.DirectoryService;
                eService2 = Common.FileService;
            }
            else if(this._type == Common.FileSystemType.SMB)
            {
                // Both slots get the same dependency-service implementation, so folder and file
                // operations on SMB go through one service object. The FTP branch below does the
                // same.
                eService1 = DependencyService.Get<ISmbService>();
                eService2 = DependencyService.Get<ISmbService>();
            }
            else if (this._type == Common.FileSystemType.FTP)
            {
                eService1 = DependencyService.Get<IFtpService>();
                eService2 = DependencyService.Get<IFtpService>();
            }
        }

        /// <summary>
        /// make toolbar initially
        /// </summary>
        public void InitToolbarItem()
        {
            // Puts the toolbar in browse mode: create-folder, check and paste are present, copy
            // and cut are removed. The Contains checks keep repeated calls from adding duplicates,
            // and any missing items are appended at the end.
            if (!ToolbarItems.Contains(CreateFolderItem))
            {
                ToolbarItems.Add(CreateFolderItem);
            }

            if (!ToolbarItems.Contains(CheckBoxItem))
            {
                ToolbarItems.Add(CheckBoxItem);
            }

            if (!ToolbarItems.Contains(PasteItem))
            {
                ToolbarItems.Add(PasteItem);
            }

            if (ToolbarItems.Contains(CopyItem))
            {
                ToolbarItems.Remove(CopyItem);
            }

            if (ToolbarItems.Contains(CutItem))
            {
                ToolbarItems.Remove(CutItem);
            }

            // The check command compares CheckBoxItem.Text with AppResources.Check to tell browse
            // mode from selection mode. Restoring this label is what sends the next click back to
            // the select branch.
            if (ToolbarItems.Contains(CheckBoxItem))
            {
                CheckBoxItem.Text = AppResources.Check;
                CheckBoxItem.IconImageSource = ImageUtility.FromFile("check40white.png");
            }
        }

        /// <summary>
        /// click checkbox button
        /// </summary>
        public void CheckBoxClicked()
        {
            // Switches to selection mode by making all five items present. Missing items are
            // appended at the end, so from the browse state [Create, Check, Paste] the list
            // becomes [Create, Check, Paste, Copy, Cut].
            if (!ToolbarItems.Contains(CreateFolderItem))
            {
                ToolbarItems.Add(CreateFolderItem);
            }

            if (!ToolbarItems.Contains(CheckBoxItem))
            {
                ToolbarItems.Add(CheckBoxItem);
            }

            if (!ToolbarItems.Contains(CopyItem))
            {
                ToolbarItems.Add(CopyItem);
            }

            if (!ToolbarItems.Contains(CutItem))
            {
                ToolbarItems.Add(CutItem);
            }

            if (!ToolbarItems.Contains(PasteItem))
            {
                ToolbarItems.Add(PasteItem);
            }

            // With the label set to RunDelete, the check command takes its delete branch on the
            // next click, and the delete icon marks that change.
            if (ToolbarItems.Contains(CheckBoxItem))
            {
                CheckBoxItem.Text = AppResources.RunDelete;
                CheckBoxItem.IconImageSource = ImageUtility.FromFile("delete40.png");
            }
        }

        /// <summary>
        /// ボタン利用可にする
        /// </summary>
        public void EnableToolbarItem()
        {
            // ChangeCanExecute makes each bound button query its CanExecute lambda again, which
            // now returns true. Every item in ToolbarItems must carry a Xamarin.Forms Command, or
            // the cast throws.
            _toolbarEnabled = true;
            foreach (var menuItem in ToolbarItems)
            {
                ((Command)menuItem.Command).ChangeCanExecute();
            }
        }

        /// <summary>
        /// ボタン利用不可にする
        /// </summary>
        public void DisableToolbarItem()
        {
            //隠し機能追加のトリガーになりにくいだろうので、無効化ボタンを非表示等ではなくグレーアウトにしておく
            _toolbarEnabled = false;
            // The toolbar returns to browse mode before the buttons are greyed out. This drops
            // copy and cut and restores the Check label, so re-enabling starts outside selection
            // mode.
            InitToolbarItem();
            foreach (var menuItem in ToolbarItems)
            {
                ((Command)menuItem.Command).ChangeCanExecute();
            }
        }

        /// <summary>
        /// Built on first request by GetCommandForCreateNewFolder and reused until Initialize sets
        /// it back to null.
        /// </summary>
        private Command _CommandForCreateNewFolder { get; set; }
        /// <summary>
        /// 新規フォルダ作成ボタンClick
        /// </summary>
        /// <param name="page"></param>
        /// <param name="searchClick"></param>
        public Command GetCommandForCreateNewFolder(Page page, Common.ButtonClick searchClick)
        {
            // Only the first call creates the Command. Later calls return the cached one and
            // ignore their page and searchClick arguments.
            if (_CommandForCreateNewFolder == null)
            {
                _CommandForCreateNewFolder = new Command(async () =>
                {
                    try
                    {
                        // CanExecute already reports false while disabled. This check also stops a
                        // direct Execute call that skips CanExecute.
                        if (!_toolbarEnabled)
                        {
                            return;
                        }
                        // The error text is cleared first so the finally block decides label
                        // visibility from this run only.
                        lblError.Text = string.Empty;

                        var entryAlert = DependencyService.Get<IEntryAlertService>();
                        EntryAlertResult result = await entryAlert.Show(AppResources.CreateNewFolder, AppResources.EnterCreateFolderName, 
                                                                        "", AppResources.OK, AppResources.Cancel, false, true, "");
                        // A folder is made only when OK was pressed and some text was entered.
                        // Cancel or empty input changes nothing and skips the refresh.
                        if (result.PressedButtonTitle == AppResources.OK&& !string.IsNullOrEmpty(result.InputText))
                        {
                            // For example, SearchedPath "/docs" with input "new" becomes "/docs/"
                            // and then "/docs/new". For FTP, the trailing slash added below makes
                            // it "/docs/new/".
                            string newFolderPath = SearchedPath;
                            if (!newFolderPath.EndsWith("/"))
                            {
                                newFolderPath = newFolderPath + "/";
                            }
                            newFolderPath = newFolderPath + result.InputText;
                            if (this._type == Common.FileSystemType.FTP && !newFolderPath.EndsWith("/"))
                            {
                                newFolderPath = newFolderPath + "/";
                            }
                            // If the folder already exists, an alert with the full path is shown
                            // and the command returns without a refresh. The finally block still
                            // runs.
                            if (eService1.Exists(newFolderPath))
                            {
                                await page.DisplayAlert(AppResources.CreateNewFolder, AppResources.FolderExist + Environment.NewLine + newFolderPath, AppResources.OK);
                                return;
                            }

                            // Local folders are created through Common.DirectoryService directly
                            // rather than through eService1.
                            if (this._type == Common.FileSystemType.Local)
                            {
                                Common.DirectoryService.CreateDirectory(newFolderPath);
                            }
                            else if(this._type == Common.FileSystemType.SMB)
                            {
                                // The SMB path gets its trailing slash only after the existence
                                // check. Exists sees "/docs/new", while CreateDirectory gets
                                // "/docs/new/".
                                if (!newFolderPath.EndsWith("/"))
                                {
                                    newFolderPath = newFolderPath + "/";
                                }
                                DependencyService.Get<ISmbService>().CreateDirectory(newFolderPath);
                            }
                            else if(this._type == Common.FileSystemType.FTP)
                            {
                                // FTP creation runs off the UI thread after the indicator is
                                // shown. Only the catch block here hides the indicator.
                                Common.Indicator.ShowIndicator();
                                await Task.Run(() =>
                                {
                                    DependencyService.Get<IFtpService>().CreateDirectory(newFolderPath);
                                });
                            }
                            // Runs only after the awaited creation has finished. It reloads the
                            // list for SearchedPath, passing null sender and arguments.
                            searchClick(null, null);
                        }
                    }
                    catch(Exception ex)
                    {
                        // Hiding the indicator here also covers a failure inside the FTP Task.Run,
                        // whose exception surfaces at the await. The message goes to the error
                        // label and the log.
                        Common.Indicator.HideIndicator();
                        lblError.Text = ex.Message;
                        Library.Utility.LogUtility.OutPutError(ex);
                    }
                    finally
                    {
                        // The label is shown only when some step above set error text. Otherwise
                        // it is hidden again.
                        if(!string.IsNullOrEmpty(lblError.Text))
                        {
                            lblError.IsVisible = true;
                        }
                        else
                        {
                            lblError.IsVisible = false;
                        }
                    }
                },
                () => { return _toolbarEnabled; });
            }
            return _CommandForCreateNewFolder;
        }



        private Command _CommandForCheckBox { get; set; }
        /// <summary>
        /// 選択削除ボタンClick
        /// </summary>
        /// <param name="page"></param>
        /// <param name="searchClick"></param>
        /// <param name="fileList"></param>
        public Command GetCommandCheckBox(Page page, Common.ButtonClick searchClick, ObservableCollection<FileInfo> fileList)
        {
            // As with the other Get methods, the fileList from the first call is the one the
            // command keeps using until Initialize clears it.
            if (_CommandForCheckBox == null)
            {
                _CommandForCheckBox = new Command(async () =>
                {
                    try
                    {
                        if (!_toolbarEnabled)
                        {
                            return;
                        }

                        this.lblError.Text = string.Empty;

                        // A Check label means browse mode: clear every mark, show checkboxes and
                        // switch the toolbar to selection mode. Any other label means selection
                        // mode, and this click deletes the checked entries.
                        if (CheckBoxItem.Text == AppResources.Check)
                        {
                            // IsDeleting is the per-row checkbox mark, so clearing it makes every
                            // row start unchecked.
                            for (var i = 0; i <= fileList.Count - 1; i++)
                            {
                                fileList[i].IsDeleting = false;
                            }
                            lvResult.IsCheckBoxShowing = true;
                            this.CheckBoxClicked();
                        }
                        else
                        {
                            // Checked rows are counted by kind for the confirmation text. With 2
                            // folders and 3 files checked, msg becomes Folder ":2" Count, then And
                            // and a newline, then File ":3" Count, all with the resource strings.
                            int folder = 0;
                            int file = 0;
                            string msg = string.Empty;
                            for (var i = 0; i <= fileList.Count - 1; i++)
                            {
                                if (fileList[i].IsDeleting == true)
                                {
                                    if (!fileList[i].IsFile)
                                    {
                                        folder++;
                                    }
                                    else
                                    {
                                        file++;
                                    }
                                }
                            }
                            // With nothing checked, no dialog appears. The code still falls
                            // through to hide the checkboxes and return to browse mode.
                            if (folder + file > 0)
                            {
                                if (folder > 0) msg = msg + AppResources.Folder + ":" + folder.ToString() + AppResources.Count;
                                if (folder > 0 && file > 0) msg = msg + AppResources.And + Environment.NewLine;
                                if (file > 0) msg = msg + AppResources.File + ":" + file.ToString() + AppResources.Count;
                                // Entries are deleted only when the user confirms with OK. Cancel
                                // skips straight to leaving selection mode.
                                if (await page.DisplayAlert(AppResources.RunDelete, AppResources.AskDeleteMassage + Environment.NewLine + msg, AppResources.OK, AppResources.Cancel))
                                {
                                    for (var i = 0; i <= fileList.Count - 1; i++)
                                    {
                                        if (fileList[i].IsDeleting == true)
                                        {
                                            // Folders are deleted through eService1 with the
                                            // recursive flag, using the path from
                                            // Common.GetSmbDirectoryName. Files are deleted
                                            // through eService2 with their stored Path. If a
                                            // delete throws, the remaining entries are skipped and
                                            // control jumps to a catch block, so checkboxes and
                                            // the selection toolbar stay as they are.
                                            if (!fileList[i].IsFile)
                                            {
                                                string fullNmae = Common.GetSmbDirectoryName(fileList[i], fileList[i].Path);
                                                this.eService1.Delete(fullNmae, true);
                                            }
                                            else
                                            {
                                                this.eService2.Delete(fileList[i].Path);
                                            }
                                        }
                                    }
                                    // The same count summary is reused for the result dialog, with
                                    // the Deleted text appended. The list is then reloaded.
                                    msg = msg + Environment.NewLine + AppResources.Deleted;
                                    await page.DisplayAlert(AppResources.BulkDelete, msg, AppResources.OK);
                                    searchClick(null, null);
                                }
                            }
                            // Reached after a delete, after Cancel, or with nothing checked. In
                            // each case checkboxes are hidden and the toolbar returns to browse
                            // mode.
                            lvResult.IsCheckBoxShowing = false;
                            this.InitToolbarItem();
                        }
                    }
                    catch (System.UnauthorizedAccessException ex1)
                    {
                        // An access failure also sets the result label. Unlike the general catch
                        // below, it is not written to the log.
                        lblResult.Text = AppResources.UnauthorizedDeleteException;
                        this.lblError.Text = ex1.Message;
                    }
                    catch (Exception ex)
                    {
                        this.lblError.Text = ex.Message;
                        Library.Utility.LogUtility.OutPutError(ex);
                    }
                    finally
                    {
                        if (!string.IsNullOrEmpty(this.lblError.Text))
                        {
                            this.lblError.IsVisible = true;
                        }
                        else
                        {
                            this.lblError.IsVisible = false;
                        }
                    }
                },
                () => { return _toolbarEnabled; });
            }
            return _CommandForCheckBox;
        }



        private Command _CommandForPaste { get; set; }

        /// <summary>
        /// 選択貼付ボタンClick
        /// </summary>
        /// <param name="page"></param>
        /// <param name="searchClick"></param>
        public Command GetCommandPaste(Page page, Common.ButtonClick searchClick)
        {
            // The command is created once and keeps the page and searchClick from the first call.
            if (_CommandForPaste == null)
            {
                _CommandForPaste = new Command(async () =>
                {
                    try
                    {
                        if (!_toolbarEnabled)
                        {
                            return;
                        }

                        bool isCut = false;
                        this.lblError.Text = string.Empty;

                        // Without a current directory nothing is pasted. This return, like the
                        // disabled-state return above, still passes through finally, which clears
                        // both stored lists.
                        if(string.IsNullOrEmpty(SearchedPath))
                        {
                            return;
                        }

                        // The copy list is checked first. Only when it is absent is the cut list
                        // read and isCut set. The copy and cut commands each clear the other key,
                        // so they leave at most one of them set.
                        var appProperties = Common.GetAppProperties("CopyFileList");
                        if (appProperties == null)
                        {
                            appProperties = Common.GetAppProperties("CutFileList");
                            isCut = true;
                        }

                        if (appProperties != null)
                        {
                            // Copy and cut store their selection as this collection type under
                            // these keys, which is what makes the cast hold.
                            ObservableCollection<FileInfo> PasteFileList = (ObservableCollection<FileInfo>)appProperties;

                            // One err string is passed by ref to every service call that takes
                            // one, and it is checked only after the whole loop. An error reported
                            // for one item does not stop the items after it.
                            string err = string.Empty;
                            string newPath = string.Empty;
                            Common.Indicator.ShowIndicator();
                            // Task.Run with an async lambda returns a task that completes only
                            // after the inner awaits finish. The folder transfers are therefore
                            // done before err is checked below.
                            await Task.Run(async () =>
                            {
                                foreach (FileInfo PasteFileInfo in PasteFileList)
                                {
                                    // The route is chosen from the pair of the entry's source type
                                    // and the current directory type. An SMB source pasted into
                                    // FTP, or the reverse, matches no branch, and that item is
                                    // skipped without an error.
                                    if (PasteFileInfo.Type == Common.FileSystemType.Local &&
                                        this._type == Common.FileSystemType.Local)
                                    {
                                        //Local To Local
                                        if (PasteFileInfo.IsFile)
                                        {
                                            // Local files go to eService2 with the target
                                            // directory. Local folders go to eService1 with a full
                                            // target path: SearchedPath "/dst/" and FileName "a"
                                            // give "/dst/a". No separator is inserted, so
                                            // SearchedPath must already end with "/".
                                            if (isCut)
                                            {
                                                eService2.Move(PasteFileInfo.Path, SearchedPath, ref err);
                                            }
                                            else
                                            {
                                                eService2.Copy(PasteFileInfo.Path, SearchedPath, ref err);
                                            }
                                        }
                                        else
                                        {
                                            if (isCut)
                                            {
                                                eService1.Move(PasteFileInfo.Path, SearchedPath + PasteFileInfo.FileName, ref err);
                                            }
                                            else
                                            {
                                                eService1.Copy(PasteFileInfo.Path, SearchedPath + PasteFileInfo.FileName, ref err);
                                            }
                                        }

                                    }
                                    else if (PasteFileInfo.Type == Common.FileSystemType.Local &&
                                            this._type == Common.FileSystemType.SMB)
                                    {
                                        //Local To Smb
                                        DependencyService.Get<ISmbService>().SetHostInfo((HostInfo)Common.GetAppProperties("hostinfo"));
                                        // Host info is reloaded from the stored "hostinfo"
                                        // property and logon runs again for every SMB item. A
                                        // logon failure is reported only through err, and the
                                        // transfer below is still attempted.
                                        DependencyService.Get<ISmbService>().Logon(ref err);
                                        if (PasteFileInfo.IsFile)
                                        {
                                            if (isCut)
                                            {
                                                // A cut between different file systems is an upload
                                                // followed by a delete of the local source. The
                                                // delete runs only while err is still empty.
                                                DependencyService.Get<ISmbService>().Upload(PasteFileInfo.Path, SearchedPath, ref err);
                                                if (string.IsNullOrEmpty(err))
                                                {
                                                    Common.FileService.Delete(PasteFileInfo.Path);
                                                }
                                            }
                                            else
                                            {
                                                DependencyService.Get<ISmbService>().Upload(PasteFileInfo.Path, SearchedPath, ref err);
                                            }
                                        }
                                        else
                                        {
                                            // ToCreateDirectory
                                            newPath = Path.GetFileName(PasteFileInfo.Path);
                                            // The folder name comes from the local path. Path
                                            // "/sdcard/pics" under SearchedPath "/share/" gives
                                            // "/share/pics/", which is created before the upload.
                                            newPath = SearchedPath + newPath + "/";
                                            DependencyService.Get<ISmbService>().CreateDirectory(newPath);
                                            if (isCut)
                                            {
                                                // UploadFolder reports no error string. The local
                                                // folder is deleted recursively once the awaited
                                                // upload completes without throwing.
                                                await DependencyService.Get<ISmbService>().UploadFolder(PasteFileInfo.Path, newPath);
                                                Common.DirectoryService.Delete(PasteFileInfo.Path, true);
                                            }
                                            else
                                            {
                                                await DependencyService.Get<ISmbService>().UploadFolder(PasteFileInfo.Path, newPath);
                                            }
                                        }
                                    }
                                    else if (PasteFileInfo.Type == Common.FileSystemType.SMB &&
                                            this._type == Common.FileSystemType.Local)
                                    {

                                        //Smb To Local
                                        DependencyService.Get<ISmbService>().SetHostInfo((HostInfo)Common.GetAppProperties("hostinfo"));
                                        DependencyService.Get<ISmbService>().Logon(ref err);
                                        if (PasteFileInfo.IsFile)
                                        {
                                            // Download gets its own copy of SearchedPath by ref,
                                            // so any change the service makes stays in this local
                                            // variable.
                                            string Destination = SearchedPath;
                                            if (isCut)
                                            {
                                                DependencyService.Get<ISmbService>().Download(PasteFileInfo.Path, ref Destination);
                                                // For a cut file, the SMB source is deleted straight
                                                // after the download call, without looking at err.
                                                DependencyService.Get<ISmbService>().Delete(PasteFileInfo.Path);
                                            }
                                            else
                                            {
                                                DependencyService.Get<ISmbService>().Download(PasteFileInfo.Path, ref Destination);
                                            }
                                        }
                                        else
                                        {
                                            // ToCreateDirectory
                                            newPath = SearchedPath + PasteFileInfo.FileName + "/";
                                            // The local target folder is created first.
                                            // SearchedPath "/dst/" with FileName "b" gives
                                            // "/dst/b/".
                                            Common.DirectoryService.CreateDirectory(newPath);
                                            if (isCut)
                                            {
                                                await DependencyService.Get<ISmbService>().DownloadFolder(PasteFileInfo.Path, newPath);
                                                // The SMB source folder is removed with a trailing
                                                // slash added to its path once the awaited download
                                                // finishes.
                                                DependencyService.Get<ISmbService>().Delete(PasteFileInfo.Path + "/");
                                            }
                                            else
                                            {
                                                await DependencyService.Get<ISmbService>().DownloadFolder(PasteFileInfo.Path, newPath);
                                            }

                                        }
                                    }
                                    else if (PasteFileInfo.Type == Common.FileSystemType.SMB &&
                                            this._type == Common.FileSystemType.SMB)
                                    {
                                        //Smb To Smb
                                        DependencyService.Get<ISmbService>().SetHostInfo((HostInfo)Common.GetAppProperties("hostinfo"));
                                        DependencyService.Get<ISmbService>().Logon(ref err);

                                        if (PasteFileInfo.IsFile)
                                        {
                                            if (isCut)
                                            {
                                                // Within SMB, files move or copy to a full target
                                                // path built from SearchedPath and the entry's
                                                // FileName.
                                                DependencyService.Get<ISmbService>().Move(PasteFileInfo.Path, SearchedPath + PasteFileInfo.FileName, ref err);
                                            }
                                            else
                                            {
                                                DependencyService.Get<ISmbService>().Copy(PasteFileInfo.Path, SearchedPath + PasteFileInfo.FileName, ref err);
                                            }
                                        }
                                        else
                                        {
                                            // ToCreateDirectory
                                            newPath = SearchedPath + PasteFileInfo.FileName.Replace("/", "" ) + "/";
                                            // Slashes are stripped from FileName before the
                                            // trailing one is added. FileName "docs/" under
                                            // "/share/" gives "/share/docs/".
                                            DependencyService.Get<ISmbService>().CreateDirectory(newPath);
                                            // The source folder path comes from the same helper
                                            // the delete branch uses for folders.
                                            string from = Common.GetSmbDirectoryName(PasteFileInfo, PasteFileInfo.Path);
                                            if (isCut)
                                            {
                                                DependencyService.Get<ISmbService>().Move(from, newPath, ref err);
                                            }
                                            else
                                            {
                                                DependencyService.Get<ISmbService>().Copy(from, newPath, ref err);
                                            }
                                        }
                                    }
                                    //FTP To*********************************************
                                    else if (PasteFileInfo.Type == Common.FileSystemType.Local &&
                                            this._type == Common.FileSystemType.FTP)
                                    {
                                        //Local To Ftp
                                        if (PasteFileInfo.IsFile)
                                        {
                                            if (isCut)
                                            {
                                                // FTP Upload takes no err, so a cut deletes the
                                                // local file right after the call returns.
                                                DependencyService.Get<IFtpService>().Upload(PasteFileInfo.Path, SearchedPath);
                                                Common.FileService.Delete(PasteFileInfo.Path);
                                            }
                                            else
                                            {
                                                DependencyService.Get<IFtpService>().Upload(PasteFileInfo.Path, SearchedPath);
                                            }
                                        }
                                        else
                                        {
                                            // ToCreateDirectory
                                            newPath = Path.GetFileName(PasteFileInfo.Path);
                                            // The FTP target inserts "/" between SearchedPath and
                                            // the name. "/ftp" with folder "pics" gives
                                            // "/ftp/pics/".
                                            newPath = SearchedPath + "/" + newPath + "/";
                                            DependencyService.Get<IFtpService>().CreateDirectory(newPath);
                                            if (isCut)
                                            {
                                                await DependencyService.Get<IFtpService>().UploadFolder(PasteFileInfo.Path, newPath);
                                                Common.DirectoryService.Delete(PasteFileInfo.Path, true);
                                            }
                                            else
                                            {
                                                await DependencyService.Get<IFtpService>().UploadFolder(PasteFileInfo.Path, newPath);
                                            }
                                        }
                                    }
                                    else if (PasteFileInfo.Type == Common.FileSystemType.FTP &&
                                            this._type == Common.FileSystemType.Local)
                                    {

                                        //Ftp To Local
                                        if (PasteFileInfo.IsFile)
                                        {
                                            // As in the SMB branch, Download works on a local copy
                                            // of SearchedPath passed by ref.
                                            string DestinationDirectory = SearchedPath;
                                            if (isCut)
                                            {
                                                DependencyService.Get<IFtpService>().Download(PasteFileInfo.Path, ref DestinationDirectory);
                                                DependencyService.Get<IFtpService>().Delete(PasteFileInfo.Path);
                                            }
                                            else
                                            {
                                                DependencyService.Get<IFtpService>().Download(PasteFileInfo.Path, ref DestinationDirectory);
                                            }
                                        }
                                        else
                                        {
                                            // ToCreateDirectory
                                            newPath = SearchedPath + "/" + PasteFileInfo.FileName + "/";
                                            // The local target is built with an inserted "/".
                                            // "/local" with FileName "b" gives "/local/b/".
                                            Common.DirectoryService.CreateDirectory(newPath);
                                            if (isCut)
                                            {
                                                await DependencyService.Get<IFtpService>().DownloadFolder(PasteFileInfo.Path, newPath);
                                                DependencyService.Get<IFtpService>().Delete(PasteFileInfo.Path + "/");
                                            }
                                            else
                                            {
                                                await DependencyService.Get<IFtpService>().DownloadFolder(PasteFileInfo.Path, newPath);
                                            }

                                        }
                                    }
                                    else if (PasteFileInfo.Type == Common.FileSystemType.FTP &&
                                            this._type == Common.FileSystemType.FTP)
                                    {
                                        //Ftp To Ftp
                                        if (PasteFileInfo.IsFile)
                                        {
                                            if (isCut)
                                            {
                                                // FTP to FTP files move or copy to SearchedPath plus
                                                // FileName, and errors land in the shared err.
                                                DependencyService.Get<IFtpService>().Move(PasteFileInfo.Path, SearchedPath + PasteFileInfo.FileName, ref err);
                                            }
                                            else
                                            {
                                                DependencyService.Get<IFtpService>().Copy(PasteFileInfo.Path, SearchedPath + PasteFileInfo.FileName, ref err);
                                            }
                                        }
                                        else
                                        {
                                            // ToCreateDirectory
                                            newPath = SearchedPath + PasteFileInfo.FileName.Replace("/", "") + "/";
                                            DependencyService.Get<IFtpService>().CreateDirectory(newPath);
                                            // The FTP folder source path is also derived through
                                            // Common.GetSmbDirectoryName before Move or Copy to
                                            // newPath.
                                            string from = Common.GetSmbDirectoryName(PasteFileInfo, PasteFileInfo.Path);
                                            if (isCut)
                                            {
                                                DependencyService.Get<IFtpService>().Move(from, newPath, ref err);
                                            }
                                            else
                                            {
                                                DependencyService.Get<IFtpService>().Copy(from, newPath, ref err);
                                            }
                                        }
                                    }
                                }
                            });

                            // Any collected error stops the refresh. The indicator is hidden, the
                            // error is shown in an alert and in the label, and the return still
                            // runs finally, which clears the stored list.
                            if (!string.IsNullOrEmpty(err))
                            {

                                Common.Indicator.HideIndicator();
                                await page.DisplayAlert(AppResources.Paste, AppResources.CouldNotPasteFile + Environment.NewLine + err, AppResources.OK);
                                this.lblError.Text = err;
                                return;
                            }

                            // Reached only when err stayed empty, including when the stored list
                            // had no entries. The list is then reloaded.
                            searchClick(null, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        Common.Indicator.HideIndicator();
                        this.lblError.Text = ex.Message;
                        Library.Utility.LogUtility.OutPutError(ex);
                    }
                    finally
                    {
                        if (!string.IsNullOrEmpty(this.lblError.Text))
                        {
                            this.lblError.IsVisible = true;
                        }
                        else
                        {
                            this.lblError.IsVisible = false;
                        }
                        // Both keys are cleared after every run, whether it succeeded, failed or
                        // returned early. A second paste does nothing until copy or cut is pressed
                        // again.
                        Common.SetAppProperties("CopyFileList", null);
                        Common.SetAppProperties("CutFileList", null);
                    }
                },
                () => { return _toolbarEnabled; });
            }
            return _CommandForPaste;
        }

        private Command _CommandForCopy { get; set; }
        /// <summary>
        /// 選択コピーボタンClick
        /// </summary>
        /// <param name="page"></param>
        /// <param name="searchClick"></param>
        /// <param name="fileList"></param>
        public Command GetCommandCopy(Page page, Common.ButtonClick searchClick, ObservableCollection<FileInfo> fileList)
        {
            // The command is built once and keeps the fileList from the first call.
            if (_CommandForCopy == null)
            {
                _CommandForCopy = new Command(async () =>
                {
                    try
                    {
                        if (!_toolbarEnabled)
                        {
                            return;
                        }
                        this.lblError.Text = string.Empty;
                        Common.Indicator.ShowIndicator();
                        // Selecting rows runs on a worker thread. Rows marked with IsDeleting,
                        // which is the checkbox state, are gathered into a new collection.
                        await Task.Run(() =>
                        {
                            ObservableCollection<FileInfo> fileCopyList = new ObservableCollection<FileInfo>();
                            foreach (FileInfo fileInfo in fileList)
                            {
                                if (fileInfo.IsDeleting == true)
                                {
                                    fileCopyList.Add(fileInfo);
                                }
                            }
                            // The cut key is cleared so that paste treats the selection as a copy.
                            // With no rows checked, an empty collection is still stored, and paste
                            // then transfers nothing and only refreshes.
                            Common.SetAppProperties("CopyFileList", fileCopyList);
                            Common.SetAppProperties("CutFileList", null);
                            // The list view and toolbar are UI objects, so this work is queued to
                            // the main thread. BeginInvokeOnMainThread does not wait, so the
                            // indicator can hide before the toolbar reset runs.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                lvResult.IsCheckBoxShowing = false;
                                this.InitToolbarItem();
                            });
                        });

                        // Hidden once the worker task completes. Exceptions take the catch path,
                        // which hides the indicator as well.
                        Common.Indicator.HideIndicator();
                    }
                    catch (Exception ex)
                    {
                        Common.Indicator.HideIndicator();
                        this.lblError.Text = ex.Message;
                        Library.Utility.LogUtility.OutPutError(ex);
                    }
                    finally
                    {
                        if (!string.IsNullOrEmpty(this.lblError.Text))
                        {
                            this.lblError.IsVisible = true;
                        }
                        else
                        {
                            this.lblError.IsVisible = false;
                        }
                    }
                },
                () => { return _toolbarEnabled; });
            }
            return _CommandForCopy;
        }

        private Command _CommandForCut { get; set; }
        /// <summary>
        /// 選択切取ボタンClick
        /// </summary>
        /// <param name="page"></param>
        /// <param name="searchClick"></param>
        /// <param name="fileList"></param>
        public Command GetCommandCut(Page page, Common.ButtonClick searchClick, ObservableCollection<FileInfo> fileList)
        {
            // Built once, like the copy command. It keeps the fileList from the first call.
            if (_CommandForCut == null)
            {
                _CommandForCut = new Command(async () =>
                {
                    try
                    {
                        if (!_toolbarEnabled)
                        {
                            return;
                        }
                        this.lblError.Text = string.Empty;

                        Common.Indicator.ShowIndicator();
                        // Gathers the checked rows the same way as copy, on a worker thread.
                        await Task.Run(() =>
                        {
                            ObservableCollection<FileInfo> fileCutList = new ObservableCollection<FileInfo>();
                            foreach (FileInfo fileInfo in fileList)
                            {
                                if (fileInfo.IsDeleting == true)
                                {
                                    fileCutList.Add(fileInfo);
                                }
                            }
                            // The copy key is cleared and the cut key set, which makes paste take
                            // its isCut branches and remove each source after transfer.
                            Common.SetAppProperties("CopyFileList", null);
                            Common.SetAppProperties("CutFileList", fileCutList);
                            // The selection UI is reset on the main thread, the same way the copy
                            // command does it.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                lvResult.IsCheckBoxShowing = false;
                                this.InitToolbarItem();
                            });
                        });

                        Common.Indicator.HideIndicator();
                    }
                    catch (Exception ex)
                    {
                        Common.Indicator.HideIndicator();
                        this.lblError.Text = ex.Message;
                        Library.Utility.LogUtility.OutPutError(ex);
                    }
                    finally
                    {
                        if (!string.IsNullOrEmpty(this.lblError.Text))
                        {
                            this.lblError.IsVisible = true;
                        }
                        else
                        {
                            this.lblError.IsVisible = false;
                        }
                    }
                },
                () => { return _toolbarEnabled; });
            }
            return _CommandForCut;
        }

        /// <summary>
        /// 破棄
        /// </summary>
        public void Dispose()
        {
            // Only the toolbar item references and the toolbar list are released here. Cached
            // commands, labels and the list view are not touched.
            this.CreateFolderItem = null;
            this.CheckBoxItem = null;
            this.CopyItem = null;
            this.CutItem = null;
            this.PasteItem = null;
            if (this.ToolbarItems != null)
            {
                // Clear empties the page's own toolbar list, so all buttons disappear from the
                // page before the reference is dropped.
                this.ToolbarItems.Clear();
                this.ToolbarItems = null;
            }
        }
    }
}
