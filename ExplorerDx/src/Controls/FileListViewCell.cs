/*
 * Builds one row of a file list: an icon, name and size, an optional selection checkbox, and a
 * context menu that opens, mails, shares (iOS only), copies, cuts, renames, zips and deletes the
 * bound FileInfo. The constructor runs Initialize, which picks the explorer services by the
 * hosting page type, wires the bindings and menu handlers and builds the inner layouts; the
 * constructor then chooses the compact row with or without the checkbox. OnBindingContextChanged
 * runs whenever the cell gets an item. It switches between the compact row and a larger expanded
 * row, keeps only the menu items that suit files or folders, and dims hidden items. Remote items
 * are copied to a local path through DownloadPath before mailing, sharing, unzipping or zipping,
 * slow work runs in Task.Run behind the busy indicator, and after a change the page's button
 * handler is invoked to reload.
 */
using ExplorerDx.Controller;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Models.Converter;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using ExplorerDx.Views;
using ICSharpCode.SharpZipLib.Zip;
using SharedLibrary.Attribute;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using static ExplorerDx.Models.Common;
using MenuItem = Xamarin.Forms.MenuItem;

namespace ExplorerDx.Controls
{
    public class FileListViewCell : ViewCell
    {
        /// <summary>
        /// The same img, lblTitle, lblSize, lblHidden and chkBox instances are used by both the
        /// compact and the expanded row, so sizes or fonts changed for one row must be set back for
        /// the other.
        /// </summary>
        BaseImage img = new BaseImage();
        Label lblTitle = new Label();
        Label lblSize = new Label();
        Label lblHidden = new Label();
        EdCheckBox chkBox = new EdCheckBox();

        /// <summary>
        /// actionMail, actionShare and actionZip are fields because OnBindingContextChanged removes
        /// and re-inserts them for each item; actionShare stays null on platforms other than iOS.
        /// </summary>
        MenuItem actionMail = new MenuItem();
        MenuItem actionShare;
        MenuItem actionZip;

        /// <summary>
        /// layout1 holds the spacer and size label, layout2 stacks the title over layout1, layout3
        /// is the compact row with the checkbox and layout4 the one without; the constructor builds
        /// only one of layout3 and layout4.
        /// </summary>
        BaseStackLayout layout1;
        BaseStackLayout layout2;
        BaseStackLayout layout3;
        BaseStackLayout layout4;

        public EDListView parentListView;

        /// <summary>
        /// eService1 serves folder operations and eService2 file operations; Initialize assigns
        /// both from the page type, and for any other page type they stay unset.
        /// </summary>
        IExplorerService eService1;
        IExplorerService eService2;

        /// <summary>
        /// The most recently bound item, read to choose the layout and the menu items.
        /// </summary>
        private FileInfo _fInfo;

        /// <summary>
        /// Counts runs of Initialize so that its work is done once per cell.
        /// </summary>
        int initCount;

        [Preserve(Conditional = true)]
        public FileListViewCell(Page myPage, Entry txtDir, Models.Common.ButtonClick btnClickEvent, EDListView lView)
        {
            try
            {
                // parentListView must be set before its IsCheckBoxShowing flag is read below, and
                // Initialize must run before the row is built because it creates layout2, which
                // both row layouts contain.
                parentListView = lView;
                Initialize(myPage, txtDir, btnClickEvent);

                if (parentListView.IsCheckBoxShowing)
                {
                    if (layout3 == null)
                        layout3 = new BaseStackLayout()
                        {
                            Padding = 5,
                            Orientation = StackOrientation.Horizontal,
                            Children = { chkBox, img, layout2 }
                        };
                    View = layout3;
                }
                else
                {
                    if (layout4 == null)
                        layout4 = new BaseStackLayout()
                        {
                            Padding = 5,
                            Orientation = StackOrientation.Horizontal,
                            Children = { img, layout2 }
                        };
                    View = layout4;
                }
            }
            catch (Exception ex)
            {
                // Construction errors are logged here instead of being rethrown to the list that
                // creates the cell.
                LogUtility.OutPutError("FileListViewCell.new:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        private void Initialize(Page myPage, Entry txtDir, Models.Common.ButtonClick btnClickEvent)
        {
            // A second call returns at once, so event handlers and menu items are not added twice.
            if (initCount > 0) return;
            initCount++;

            // Local pages use the shared directory and file services; LAN and FTP pages use one
            // SMB or FTP service for both roles.
            if (myPage is LocalListPage)
            {
                eService1 = DirectoryService;
                eService2 = FileService;
            }
            else if (myPage is LanListPage)
            {
                eService1 = DependencyService.Get<ISmbService>();
                eService2 = DependencyService.Get<ISmbService>();
            }
            else if (myPage is FtpListPage)
            {
                eService1 = DependencyService.Get<IFtpService>();
                eService2 = DependencyService.Get<IFtpService>();
            }

            // チェックボックス
            chkBox.IsChecked = false;
            chkBox.VerticalOptions = LayoutOptions.Start;
            chkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsDeleting", BindingMode.Default));
            chkBox.HeightRequest = 40;
            chkBox.WidthRequest = 40;
            // The handler also copies each change into the bound item's IsDeleting, besides the
            // binding set above.
            chkBox.CheckedChanged += async (s, e) =>
            {
                try
                {
                    // With no bound item there is nothing to update, so the change is ignored.
                    if (BindingContext == null) return;
                    ((FileInfo)BindingContext).IsDeleting = chkBox.IsChecked;
                    await Task.Delay(1);
                }
                catch (Exception ex)
                {
                    LogUtility.OutPutError("FileListViewCell.CheckBox.Clicked:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);
                }
            };

            // アイコン
            img.WidthRequest = img.HeightRequest = 50;
            // ImageUrl is turned into an image source by the converter, and AspectFit keeps the
            // icon's proportions inside the 50 by 50 box.
            img.SetBinding(Image.SourceProperty, new Binding("ImageUrl", BindingMode.Default, new ImageSourceFromResourceConverter()));
            img.Aspect = Aspect.AspectFit;

            // ファイル名
            lblTitle.FontSize = 16;
            lblTitle.SetBinding(Label.TextProperty, new Binding("FileName", BindingMode.Default));
            lblTitle.HorizontalOptions = LayoutOptions.StartAndExpand;

            // サイズラベル
            lblSize.FontSize = 14;
            // The raw FileSize value is formatted for display by FileSizeConverter.
            lblSize.SetBinding(Label.TextProperty, new Binding("FileSize", BindingMode.Default, new FileSizeConverter()));
            lblSize.HorizontalOptions = LayoutOptions.EndAndExpand;
            lblSize.HorizontalTextAlignment = TextAlignment.End;

            // Spacer placed before lblSize in layout1 so that the size sits at the right end.
            Label lblSpace = new Label()
            {
                FontSize = 14,
                Text = " ",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
            };

            // 隠しファイルラベル
            lblHidden.FontSize = 12;
            // lblHidden has no binding: OnBindingContextChanged sets its text, and only the
            // expanded row places it.
            lblHidden.HorizontalOptions = LayoutOptions.EndAndExpand;
            lblHidden.HorizontalTextAlignment = TextAlignment.End;

            // 開く
            MenuItem actionOpen = new MenuItem { Text = AppResources.Open };
            // Every menu item gets the bound item as its command parameter, but the handlers read
            // BindingContext directly.
            actionOpen.SetBinding(MenuItem.CommandParameterProperty, new Binding(".", BindingMode.Default));
            actionOpen.Clicked += async (s, e) =>
            {
                try
                {
                    if (BindingContext == null) return;
                    var data = (FileInfo)BindingContext;

                    // Files are confirmed and then opened; folders are entered instead.
                    if (data.IsFile)
                    {
                        bool ok = await myPage.DisplayAlert(AppResources.OpenFile, AppResources.AskOpenFileMassage + System.Environment.NewLine + AppResources.FileName + ":" + lblTitle.Text, AppResources.OK, AppResources.Cancel);
                        if (!ok) return;

                        Indicator.ShowIndicator();

                        string extension,
                            filePath = string.Empty,
                            folderPath = string.Empty,
                            password = string.Empty;

                        // The extension test uses the lower-cased name, so "Archive.ZIP" counts as
                        // a zip, while folderPath keeps the original case and becomes the download
                        // path plus "/Archive".
                        extension = System.IO.Path.GetExtension(data.FileName.ToLower());
                        if (extension == ".zip")
                        {
                            // A remote zip is downloaded first. DownloadPath hides the indicator
                            // in its finally block, which is why it is shown again after the
                            // password prompt.
                            filePath = await DownloadPath(data);
                            folderPath = DependencyService.Get<IDirectoryService>().GetDownloadPath();
                            folderPath = folderPath + "/" + System.IO.Path.GetFileNameWithoutExtension(data.FileName);

                            var result = await DependencyService.Get<IEntryAlertService>().Show("Zip Password", AppResources.EnterUnZipPassword, "", AppResources.OK, AppResources.Cancel, true, true);
                            // An empty reply leaves FastZip without a password.
                            password = result.InputText;

                            Indicator.ShowIndicator();
                        }

                        // 参照かエディタで開く
                        var ret = await Task.Run<string>(() =>
                        {
                            if (extension == ".zip")
                            {
                                FastZip fastZip = new FastZip();
                                if (!string.IsNullOrEmpty(password))
                                {
                                    fastZip.Password = password;
                                }
                                fastZip.ExtractZip(filePath, folderPath, "");

                                return string.Empty;
                            }
                            else
                            {
                                string errMsg = string.Empty;
                                // The service reports failure through errMsg, which is returned
                                // and shown below when it is not empty.
                                eService2.Open(data.Path, ref errMsg);
                                return errMsg;
                            }
                        });

                        Indicator.HideIndicator();

                        if (extension == ".zip")
                        {
                            await myPage.DisplayAlert(AppResources.OpenFile, AppResources.SavedFolder + ":" + Environment.NewLine + folderPath, AppResources.OK);
                            // After extraction the extracted folder is opened as a new local list
                            // page.
                            NavigationController.PushAsync(new LocalListPage(folderPath));
                        }
                        else if (!string.IsNullOrEmpty(ret))
                        {
                            await myPage.DisplayAlert(AppResources.OpenFile, AppResources.CouldNotOpenFile + System.Environment.NewLine + AppResources.FileName + ":" + lblTitle.Text + System.Environment.NewLine + ret, AppResources.OK);
                        }
                    }
                    else
                    {
                        Indicator.ShowIndicator();

                        // The folder path is worked out on a worker thread, but txtDir and the
                        // page's handler are UI work, so they are run back on the main thread. The
                        // handler receives this menu item's sender and arguments.
                        await Task.Run(() =>
                        {
                            string path = GetSmbDirectoryName(data, data.Path);
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                txtDir.Text = path;
                                btnClickEvent.Invoke(s, e);
                            });
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Hides the indicator that the steps above may have left showing before the
                    // failure is reported.
                    Indicator.HideIndicator();
                    await myPage.DisplayAlert(actionOpen.Text, AppResources.CouldNotOpenFile + System.Environment.NewLine + AppResources.FileName + ":" + lblTitle.Text + System.Environment.NewLine + ex.Message, AppResources.OK);
                    LogUtility.OutPutError("FileListViewCell.actionOpen.Clicked:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);
                }
            };
            ContextActions.Add(actionOpen);

            // メール作成
            actionMail.Text = AppResources.SendMail;
            actionMail.IconImageSource = ImageUtility.FromFile("mail40white.png");
            actionMail.SetBinding(MenuItem.CommandParameterProperty, new Binding(".", BindingMode.Default));
            actionMail.Clicked += async (s, e) =>
            {
                try
                {
                    if (BindingContext == null) return;
                    FileInfo data = (FileInfo)BindingContext;

                    if (data.IsFile)
                    {
                        // For a remote file the mail gets the downloaded local copy; a local file
                        // is passed by its own path.
                        var filePath = await DownloadPath(data);
                        var errMsg = string.Empty;

                        // Failures come back through errMsg and are shown only when it is not
                        // empty.
                        MailService.StartMailer("", "", null, null, null, filePath, ref errMsg);

                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            await myPage.DisplayAlert(actionMail.Text, AppResources.CouldNotSendMail + System.Environment.NewLine + errMsg, AppResources.OK);
                        }
                    }
                    else
                    {
                        // Folders cannot be mailed, so only a notice is shown.
                        await myPage.DisplayAlert(actionMail.Text, AppResources.CanNotSendMailForFolder, AppResources.OK);
                    }
                }
                catch (Exception ex)
                {
                    await myPage.DisplayAlert(actionMail.Text, AppResources.CouldNotSendMail + System.Environment.NewLine + ex.Message, AppResources.OK);
                    LogUtility.OutPutError("FileListViewCell.actionOpen.Clicked:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);
                }
            };
            ContextActions.Add(actionMail);

            // Share
            if (Device.RuntimePlatform == Device.iOS)
            {
                // Share is created only on iOS, so on other platforms actionShare stays null and
                // OnBindingContextChanged skips it.
                actionShare = new MenuItem { Text = AppResources.Share };
                actionShare.SetBinding(MenuItem.CommandParameterProperty, new Binding(".", BindingMode.Default));
                actionShare.Clicked += async (s, e) =>
                {
                    try
                    {
                        if (BindingContext == null) return;
                        FileInfo data = (FileInfo)BindingContext;

                        if (data.IsFile)
                        {
                            var filePath = await DownloadPath(data);
                            var bytes = DependencyService.Get<IFileService>().GetBytesFromFile(filePath);

                            // Image files also pass their bytes to the share service; other files
                            // pass only the path.
                            if (IsImage(filePath))
                            {
                                DependencyService.Get<ISharedService>().Show(AppResources.Share, filePath, bytes);
                            }
                            else
                            {
                                DependencyService.Get<ISharedService>().Show(AppResources.Share, filePath, null);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        await myPage.DisplayAlert(actionShare.Text, ex.Message, AppResources.OK);
                        LogUtility.OutPutError(ex);
                    }
                };
                ContextActions.Add(actionShare);
            }

            // コピーする
            MenuItem actionCopy = new MenuItem { Text = AppResources.Copy };
            actionCopy.SetBinding(MenuItem.CommandParameterProperty, new Binding(".", BindingMode.Default));
            actionCopy.Clicked += async (s, e) =>
            {
                try
                {
                    FileInfo data = (FileInfo)BindingContext;
                    ObservableCollection<FileInfo> wList = new ObservableCollection<FileInfo>();

                    wList.Add(data);
                    // Only one of the two app properties holds a list at a time. Copy stores the
                    // item under "CopyFileList" and clears "CutFileList", and Cut does the
                    // reverse.
                    SetAppProperties("CopyFileList", wList);
                    SetAppProperties("CutFileList", null);
                }
                catch (Exception ex)
                {
                    await myPage.DisplayAlert(actionCopy.Text, AppResources.CouldNotCopyFile + System.Environment.NewLine + ex.Message, AppResources.OK);
                    LogUtility.OutPutError(ex);
                }
            };
            ContextActions.Add(actionCopy);

            // カットする
            MenuItem actionCut = new MenuItem { Text = AppResources.Cut };
            actionCut.SetBinding(MenuItem.CommandParameterProperty, new Binding(".", BindingMode.Default));
            actionCut.Clicked += async (s, e) =>
            {
                try
                {
                    FileInfo data = (FileInfo)BindingContext;
                    ObservableCollection<FileInfo> wList = new ObservableCollection<FileInfo>();

                    wList.Add(data);
                    // Mirror of Copy: the list goes under "CutFileList" and "CopyFileList" is
                    // cleared.
                    SetAppProperties("CopyFileList", null);
                    SetAppProperties("CutFileList", wList);
                }
                catch (Exception ex)
                {
                    await myPage.DisplayAlert(actionCut.Text, AppResources.CouldNotCutFile + System.Environment.NewLine + ex.Message, AppResources.OK);
                    LogUtility.OutPutError(ex);
                }
            };
            ContextActions.Add(actionCut);

            // 名前の変更
            MenuItem actionRename = new MenuItem { Text = AppResources.ChangeName };
            actionRename.SetBinding(MenuItem.CommandParameterProperty, new Binding(".", BindingMode.Default));
            actionRename.Clicked += async (s, e) =>
            {
                try
                {
                    FileInfo data;
                    string title = string.Empty,
                        message = string.Empty,
                        fileName,
                        errMsg = string.Empty,
                        wrongMsg = string.Empty;

                    data = (FileInfo)BindingContext;

                    // Files and folders differ only in the prompt texts and the error message
                    // chosen here.
                    if (data.IsFile)
                    {
                        title = AppResources.ChangeFileName;
                        message = AppResources.EnterChangeFileName + System.Environment.NewLine + "(" + AppResources.ExtensionIsNotrequired + ")";
                        wrongMsg = AppResources.CouldNotChangeFileName;
                    }
                    else
                    {
                        title = AppResources.ChangeFolderName;
                        message = AppResources.EnterChangeFolderName;
                        wrongMsg = AppResources.CouldNotChangeFolderName;
                    }

                    // The prompt shows a file's name without its extension, so "report.pdf" is
                    // offered as "report", and a folder's name with every slash removed, so
                    // "/docs" becomes "docs".
                    fileName = data.FileName;
                    if (data.IsFile)
                    {
                        fileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                    }
                    else
                    {
                        fileName = fileName.Replace("/", "");
                    }

                    var result = await DependencyService.Get<IEntryAlertService>().Show(title, message, fileName, AppResources.OK, AppResources.Cancel, false, true);

                    // Only OK with non-empty text renames; Cancel or an empty entry does nothing.
                    if (result.PressedButtonTitle == AppResources.OK && !string.IsNullOrEmpty(result.InputText))
                    {
                        string newPath = result.InputText;
                        Indicator.ShowIndicator();

                        await Task.Run(() =>
                        {
                            // For remote items the new path is made by replacing the old name at
                            // the start of the path's last part. For example, "/share/docs/a.txt"
                            // with name "a" renamed to "b" becomes "/share/docs/b.txt". Local items
                            // pass the bare typed text to the service.
                            if (data.Type != FileSystemType.Local)
                            {
                                // TrimEnd stops a folder's trailing slash from leaving an empty
                                // last part. For example, "/share/docs/" gives nameIndex 7, the 4
                                // characters "docs" are removed and "notes" is inserted, giving
                                // "/share/notes/".
                                int nameIndex = data.Path.TrimEnd('/').LastIndexOf('/') + 1;
                                newPath = data.Path.Remove(nameIndex, fileName.Length).Insert(nameIndex, result.InputText);
                            }

                            if (data.IsFile)
                            {
                                // 名前を変更
                                eService2.Rename(data.Path, newPath, ref errMsg);
                            }
                            else
                            {
                                // 名前を変更
                                string path1 = GetSmbDirectoryName(data, data.Path);
                                // For folders, both the old and the new path go through
                                // GetSmbDirectoryName before eService1 renames; files go to
                                // eService2 with the paths as built.
                                newPath = GetSmbDirectoryName(data, newPath);
                                eService1.Rename(path1, newPath, ref errMsg);
                            }
                        });

                        // errMsg was filled by the rename call inside the task and is read once
                        // the task completes.
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            Indicator.HideIndicator();
                            await myPage.DisplayAlert(title, wrongMsg + System.Environment.NewLine + errMsg, AppResources.OK);
                        }
                        else
                        {
                            // ページをリロードする
                            btnClickEvent.Invoke(s, e);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure is reported with the file-name message, even when a folder was
                    // being renamed.
                    Indicator.HideIndicator();
                    await myPage.DisplayAlert(actionRename.Text, AppResources.CouldNotChangeFileName + System.Environment.NewLine + ex.Message, AppResources.OK);
                    LogUtility.OutPutError(ex);
                }
            };
            ContextActions.Add(actionRename);

            // Zip
            actionZip = new MenuItem { Text = AppResources.Zip };
            actionZip.SetBinding(MenuItem.CommandParameterProperty, new Binding(".", BindingMode.Default));
            actionZip.Clicked += async (s, e) =>
            {
                try
                {
                    if (BindingContext == null) return;

                    FileInfo data;
                    data = (FileInfo)BindingContext;

                    // Zip is offered for folders only, so a file returns without doing anything.
                    if (data.IsFile)
                    {
                        return;
                    }

                    Indicator.ShowIndicator();

                    string folderPath = DependencyService.Get<IDirectoryService>().GetDownloadPath();

                    string zipFilePath = string.Empty,
                        folderPath2 = string.Empty,
                        password = string.Empty;

                    // For a remote folder DownloadPath copies it locally and returns the copy; a
                    // local folder is zipped where it is. DownloadPath also hides the indicator,
                    // so it is shown again after the prompt.
                    string wPath = await DownloadPath(data);
                    folderPath2 = wPath;

                    // The archive always goes to the download folder, named after the folder with
                    // leading slashes trimmed; for example "/photos" becomes "photos.zip" there.
                    zipFilePath = System.IO.Path.Combine(folderPath, data.FileName.TrimStart('/') + ".zip");

                    // As with unzipping, an empty reply leaves the archive without a password.
                    var result = await DependencyService.Get<IEntryAlertService>().Show("Zip Password", AppResources.EnterZipPassword, "", AppResources.OK, AppResources.Cancel, true, true);
                    password = result.InputText;

                    Indicator.ShowIndicator();

                    // 圧縮する
                    await Task.Run<string>(() =>
                    {
                        FastZip fastZip = new FastZip();
                        fastZip.CreateEmptyDirectories = true;
                        if (!string.IsNullOrEmpty(password))
                        {
                            fastZip.Password = password;
                        }
                        // Recurses into subfolders, and CreateEmptyDirectories keeps empty folders
                        // as entries in the archive.
                        fastZip.CreateZip(zipFilePath, folderPath2, true, string.Empty, string.Empty);

                        return string.Empty;
                    });

                    Indicator.HideIndicator();

                    await myPage.DisplayAlert(AppResources.Zip, AppResources.SavedFolder + ":" + Environment.NewLine + folderPath, AppResources.OK);

                    // If the zipped folder already sits in the download folder, a reload of the
                    // current page shows the new archive; otherwise the download folder is opened
                    // as a new local page.
                    if (System.IO.Path.GetDirectoryName(data.Path) != folderPath)
                    {
                        NavigationController.PushAsync(new LocalListPage(folderPath));
                    }
                    else
                    {
                        // ページをリロードする
                        btnClickEvent.Invoke(s, e);
                    }
                }
                catch (Exception ex)
                {
                    Indicator.HideIndicator();
                    await myPage.DisplayAlert(actionZip.Text, AppResources.CouldNotZipFile + System.Environment.NewLine + AppResources.FileName + ":" + lblTitle.Text + System.Environment.NewLine + ex.Message, AppResources.OK);
                    LogUtility.OutPutError("FileListViewCell.actionZip.Clicked:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);
                }
            };
            ContextActions.Add(actionZip);

            // 削除する
            MenuItem actionDelete = new MenuItem { Text = AppResources.Delete, IsDestructive = true };
            actionDelete.SetBinding(MenuItem.CommandParameterProperty, new Binding(".", BindingMode.Default));
            actionDelete.Clicked += async (s, e) =>
            {
                try
                {
                    if (BindingContext == null) return;
                    // The bound item is read before the confirmation is shown, so the item that
                    // is deleted is the one the user confirmed.
                    FileInfo data = (FileInfo)BindingContext;
                    bool ok = await myPage.DisplayAlert(AppResources.RunDelete, AppResources.AskDeleteFileMassage + System.Environment.NewLine + AppResources.FileName + ":" + lblTitle.Text, AppResources.OK, AppResources.Cancel);
                    if (!ok) return;

                    Indicator.ShowIndicator();

                    // 削除
                    await Task.Run(() =>
                    {
                        // Files are deleted through eService2; folders go through
                        // GetSmbDirectoryName first and are deleted by eService1 with the second
                        // argument set to true.
                        if (data.IsFile)
                        {
                            eService2.Delete(data.Path);
                        }
                        else
                        {
                            string path1 = GetSmbDirectoryName(data, data.Path);
                            eService1.Delete(path1, true);
                        }
                    });

                    // ページをリロードする
                    btnClickEvent.Invoke(s, e);
                }
                catch (UnauthorizedAccessException ex1)
                {
                    // Permission failures get their own message; any other failure falls through
                    // to the general catch below.
                    Indicator.HideIndicator();
                    await myPage.DisplayAlert(AppResources.RunDelete, AppResources.UnauthorizedDeleteException + System.Environment.NewLine + ex1.Message, AppResources.OK);
                    LogUtility.OutPutError(ex1.Message + System.Environment.NewLine + ex1.StackTrace);
                }
                catch (Exception ex2)
                {
                    Indicator.HideIndicator();
                    await myPage.DisplayAlert(AppResources.RunDelete, AppResources.UnDeletable + System.Environment.NewLine + ex2.Message, AppResources.OK);
                    LogUtility.OutPutError(ex2);
                }
            };
            ContextActions.Add(actionDelete);

            // layout1 and layout2 are built after the labels are set up; the constructor then
            // places layout2 in the compact row.
            if (layout1 == null)
                layout1 = new BaseStackLayout()
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children = { lblSpace, lblSize }
                };

            if (layout2 == null)
                layout2 = new BaseStackLayout()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Vertical,
                    Children = { lblTitle, layout1}
                };
        }

        /// <summary>
        /// Builds a larger row for an item with Expand set: a 65-pixel icon and a 20-point title
        /// instead of 50 and 16, plus the path, the created and updated dates, the size and the
        /// hidden marker. Each call makes new layouts and moves the shared icon, labels and
        /// checkbox into them, which changes their Parent, and RestoreCompactView moves them back.
        /// The local layout1, layout2 and layout4 hide the fields of the same names. On error it
        /// logs and returns the current View.
        /// </summary>
        private View CreateExpandView()
        {
            try
            {
                img.WidthRequest = img.HeightRequest = 65;
                lblTitle.FontSize = 20;

                Label lblPath = new Label()
                {
                    FontSize = 16,
                };
                lblPath.SetBinding(Label.TextProperty, "Path");

                Label lblDateTitle = new Label()
                {
                    FontSize = 14,
                    Text = AppResources.CreatedDate + ":",
                };

                Label lblDateTitle2 = new Label()
                {
                    FontSize = 14,
                    Text = AppResources.UpdatedDate + ":"
                };

                Label lblDate = new Label()
                {
                    FontSize = 14,
                };
                lblDate.SetBinding(Label.TextProperty, "CreateDateString");


                Label lblUpdateDate = new Label()
                {
                    FontSize = 14,
                };
                lblUpdateDate.SetBinding(Label.TextProperty, "UpdateDateString");

                BaseStackLayout layout1 = new BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { lblDateTitle, lblDate, lblSize }
                };

                BaseStackLayout layout2 = new BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { lblDateTitle2, lblUpdateDate, lblHidden }
                };

                BaseStackLayout layout4 = new BaseStackLayout()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children = { lblTitle, lblPath, layout1, layout2 }
                };

                if (parentListView.IsCheckBoxShowing)
                {
                    return new BaseStackLayout()
                    {
                        Padding = 5,
                        Orientation = StackOrientation.Horizontal,
                        Children = { chkBox, img, layout4 }
                    };
                }
                else
                {
                    return new BaseStackLayout()
                    {
                        Padding = 5,
                        Orientation = StackOrientation.Horizontal,
                        Children = { img, layout4 }
                    };
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError("FileListViewCell.CreateExpandView:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);
                return base.View;
            }
        }

        /// <summary>
        /// Undoes CreateExpandView. It resets the sizes and, when they were moved, returns lblSize
        /// to the end of layout1 after the spacer and lblTitle to the top of layout2. It then
        /// refills whichever of layout3 or layout4 the constructor built, putting chkBox first only
        /// in layout3.
        /// </summary>
        private void RestoreCompactView()
        {
            img.WidthRequest = img.HeightRequest = 50;
            lblTitle.FontSize = 16;
            if (lblSize.Parent != layout1) layout1.Children.Add(lblSize);
            if (lblTitle.Parent != layout2) layout2.Children.Insert(0, lblTitle);
            BaseStackLayout compact = layout3 ?? layout4;
            compact.Children.Clear();
            if (compact == layout3) compact.Children.Add(chkBox);
            compact.Children.Add(img);
            compact.Children.Add(layout2);
            // Height was fixed to the expanded view's height; -1, the Cell default, lets the row
            // size itself again.
            Height = -1;
            View = compact;
        }

        protected override void OnBindingContextChanged()
        {
            try
            {
                // The base call passes the new item on to the current View before the layout is
                // changed below.
                base.OnBindingContextChanged();

                if (this.BindingContext == null)
                {
                    return;
                }

                _fInfo = (FileInfo)this.BindingContext;
                // An expanded item gets a newly built view on every bind; a collapsed item
                // restores the compact row only when another view is showing, so normal rebinding
                // leaves the row as it is.
                if (_fInfo.Expand)
                {
                    this.View = CreateExpandView();

                    // A view that has not been laid out yet reports a negative height, so the cell
                    // height is copied only when a real value exists.
                    if (View.Height >= 0)
                    {
                        Height = View.Height;
                    }
                }
                else if (this.View != (layout3 ?? layout4))
                {
                    RestoreCompactView();
                }

                // The menu stays in the order Open, Mail, Share, Copy, Cut, Rename, Zip, Delete.
                // For a folder, Mail and Share are removed and Zip is put just before the last
                // item, Delete. For a file, Zip is removed, Mail goes back to index 1 after Open
                // and Share to index 2.
                if (_fInfo.IsFile == false)
                {
                    ContextActions.Remove(actionMail);
                    ContextActions.Remove(actionShare);
                    if (!ContextActions.Contains(actionZip)) ContextActions.Insert(ContextActions.Count - 1, actionZip);
                }
                else
                {
                    ContextActions.Remove(actionZip);
                    if (!ContextActions.Contains(actionMail)) ContextActions.Insert(1, actionMail);
                    if (actionShare != null && !ContextActions.Contains(actionShare)) ContextActions.Insert(2, actionShare);
                }

                // Hidden items show a half-transparent icon and the hidden text; the label appears
                // only in the expanded row.
                if (_fInfo.IsHidden)
                {
                    img.Opacity = 0.5;
                    lblHidden.Text = AppResources.IsHidden;
                }
                else
                {
                    img.Opacity = 1;
                    lblHidden.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError("FileListViewCell.OnBindingContextChanged:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns a local path for the item. A local item returns its own Path; SMB and FTP items
        /// are downloaded by their service on a worker thread, which fills path by reference; any
        /// other type throws NotImplementedException. The finally block hides the indicator in
        /// every case, including local items and failures, so callers that go on working show it
        /// again.
        /// </summary>
        private async Task<string> DownloadPath(FileInfo data)
        {
            string path = string.Empty;

            try
            {
                if (data.Type != FileSystemType.Local)
                {
                    Indicator.ShowIndicator();

                    await Task.Run(() =>
                    {
                        switch (data.Type)
                        {
                            case FileSystemType.SMB:
                                var smb = DependencyService.Get<ISmbService>();
                                smb.Download(data.Path, ref path);
                                break;
                            case FileSystemType.FTP:
                                var ftp = DependencyService.Get<IFtpService>();
                                ftp.Download(data.Path, ref path);
                                break;
                            default:
                                throw new NotImplementedException();
                        }

                    });
                }
                else
                {
                    path = data.Path;
                }
                return path;
            }
            finally
            {
                Indicator.HideIndicator();
            }
        }
    }
}
