/*
 * Page that turns the text typed into txtQrData into a 500 by 500 QR image, and lets the user save
 * it, browse the DCIM folder or share it. The flag _isShowQrImage ties the steps together:
 * generating an image sets it, any text edit clears it, and saving regenerates the preview when it
 * is false. On non-iOS platforms the save and open-folder buttons are inserted into scrollLayout
 * as the user moves through the flow. The same actions also sit in secondary toolbar items, and
 * iOS additionally gets a share item. Each handler catches exceptions, shows the message in
 * lblError and logs it.
 */
using System;
using ExplorerDx.Controller;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using SharedLibrary.Utility;
using ImageUtility = ExplorerDx.Models.ImageUtility;
using Xamarin.Forms;

namespace ExplorerDx.Views
{
    /// <summary>
    /// QRコードを作成の画面
    /// </summary>
    public partial class WriteQrPage : BaseContentPage
    {
        #region クラス メンバの宣言

        /// <summary>QRコード画像を表示するかどうかの判定</summary>
        private bool _isShowQrImage;

        /// <summary>画像を保存するボタンコントロール</summary>
        private BaseButton btnSaveImage = new BaseButton();

        /// <summary>Dcimフォルダーを開くのボタンコントロール</summary>
        private BaseButton btnOpenFolder = new BaseButton();

        /// <summary>共有ボタンコントロール</summary>
        private BaseButton btnShare = new BaseButton();

        #endregion クラス メンバの宣言

        #region 特殊メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WriteQrPage()
        {
            // The XAML controls used below, and lblError in the catch block, exist only after this
            // call.
            InitializeComponent();

            try
            {
                //ページタイトルの表示
                Title = AppResources.WriteQrPageTitle;

                //ボタンのマージン設定
                btnWrite.Margin = new Thickness(0);

                //ボタンの初期化
                this.btnSaveImage.Text = $" {AppResources.WriteQrPageSaveImageText} ";
                // These buttons are only configured here; btnSaveImage and btnOpenFolder are
                // placed into scrollLayout later, by OnWriteQrClick and SaveImageToDisk.
                this.btnSaveImage.VerticalOptions = LayoutOptions.End;
                this.btnSaveImage.HorizontalOptions = LayoutOptions.Center;
                // The lambdas drop sender and event args because the target methods take no
                // parameters.
                this.btnSaveImage.Clicked += (s, ea) => {
                    this.SaveImageToDisk();
                };

                this.btnOpenFolder.Text = $" {AppResources.WriteQrPageOpenFolderText} ";
                this.btnOpenFolder.VerticalOptions = LayoutOptions.End;
                this.btnOpenFolder.HorizontalOptions = LayoutOptions.Center;
                this.btnOpenFolder.Clicked += (s, ea) => {
                    this.OpenDcimFolder();
                };

                this.btnShare.Text = $" Share ";
                this.btnShare.VerticalOptions = LayoutOptions.End;
                this.btnShare.HorizontalOptions = LayoutOptions.Center;
                this.btnShare.Clicked += (s, ea) => {
                    this.OnShareClick();
                };

                //入力欄のテキスト変更処理
                this.txtQrData.TextChanged += (s, ea) => {
                    // Any edit marks the displayed image as stale, so a later save regenerates the
                    // preview from the new text.
                    this.OnTextChanged();
                };

                //ツールバーの保存ボタンとフォルダーを開く
                var tbSaveImage = new ToolbarItem
                {
                    IconImageSource = ImageUtility.FromFile("save40.png"),
                    Text = AppResources.WriteQrPageSaveImageText,
                    Priority = 1,
                    Order = ToolbarItemOrder.Secondary,
                    Command = new Command(this.SaveImageToDisk),
                };

                // Toolbar commands call the same methods as the in-page buttons, so save and
                // open-folder are available before those buttons appear.
                var tbOpenFolder = new ToolbarItem
                {
                    IconImageSource = ImageUtility.FromFile("open40.png"),
                    Text = AppResources.WriteQrPageOpenFolderText,
                    Priority = 2,
                    Order = ToolbarItemOrder.Secondary,
                    Command = new Command(this.OpenDcimFolder),
                };

                ToolbarItems.Add(tbSaveImage);
                ToolbarItems.Add(tbOpenFolder);

                // Sharing from the toolbar is offered only on iOS.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    var tbShare = new ToolbarItem
                    {
                        IconImageSource = ImageUtility.FromFile("share40.png"),
                        Text = "Share",
                        Priority = 3,
                        Order = ToolbarItemOrder.Secondary,
                        Command = new Command(this.OnShareClick),
                    };
                    ToolbarItems.Add(tbShare);
                }
            }
            catch (Exception e)
            {
                // If any setup step throws, the remaining steps, including the toolbar items, are
                // skipped.
                this.lblError.Text = e.Message;
                LogUtility.OutPutError(e);
            }
        }

        /// <summary>
        /// 入力欄の文字変更
        /// </summary>
        private void OnTextChanged()
        {
            // SaveImageToDisk reads this flag to decide whether the preview must be rebuilt first.
            _isShowQrImage = false;
        }

        /// <summary>
        /// QRコード画像を作成するボタンの処理
        /// </summary>
        private async void OnWriteQrClick(object sender, EventArgs e)
        {
            // SaveImageToDisk also calls this method with null sender and args; neither argument
            // is read.
            try
            {
                //エラーメッセージ欄をクリアする
                this.lblError.Text = string.Empty;

                //QRコード画像を非表示にする
                imgQrCode.IsVisible = false;

                //スクロールの中に配置されているボタンを削除する
                //Androidで何故か親ボタンが残る時があるので対応
                if (Device.RuntimePlatform != Device.iOS)
                {
                    // Removing both buttons first keeps repeated generations from adding
                    // btnSaveImage twice, and hides btnOpenFolder until the next save. The IndexOf
                    // checks ensure Remove is only called for buttons that are present. If the
                    // text is empty, the method returns after this, leaving no preview and no
                    // buttons.
                    if (scrollLayout.Children.IndexOf(this.btnSaveImage) >= 0)
                    {
                        scrollLayout.Children.Remove(this.btnSaveImage);
                    }
                    //親ボタンの削除
                    if (scrollLayout.Children.IndexOf(this.btnOpenFolder) >= 0)
                    {
                        scrollLayout.Children.Remove(this.btnOpenFolder);
                    }
                }

                //入力欄の値が空かどうかを判定する
                if (string.IsNullOrEmpty(this.txtQrData.Text))
                {
                    //警告を表示する
                    await DisplayAlert(AppResources.WriteQrPageTitle, AppResources.WriteQrPageAlertMessage1, AppResources.OK);

                    //処理を抜ける
                    return;
                }

                //表示中のQRコード画像をクリアする
                this.imgQrCode.Source = null;

                //QRコード画像の作成
                var imagestream = DependencyService.Get<IZxingService>().GetQrImageStream(this.txtQrData.Text, 500, 500);

                //QRコード画像の設定
                this.imgQrCode.Source = ImageSource.FromStream(() => imagestream);

                //QRコード画像を表示する
                imgQrCode.IsVisible = true;

                //変更判定用のフラグを設定
                this._isShowQrImage = true;

                // Only the save button comes back here; the open-folder button returns after a
                // save.
                if (Device.RuntimePlatform != Device.iOS)
                {
                    //保存ボタンをスクロールの中に追加する
                    scrollLayout.Children.Add(this.btnSaveImage);
                }
            }
            catch (Exception ex)
            {
                // The preview may already be hidden at this point, so the error message is the
                // only feedback the user gets.
                lblError.Text = ex.Message;
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// 画像の保存ボタン
        /// </summary>
        private async void SaveImageToDisk()
        {
            //入力欄の値が空かどうかを判定する
            if (string.IsNullOrEmpty(this.txtQrData.Text))
            {
                //警告を表示する
                await DisplayAlert(AppResources.WriteQrPageTitle, AppResources.WriteQrPageAlertMessage1, AppResources.OK);

                return;
            }

            // The empty-text check above runs outside this try, so its alert is not covered by the
            // catch.
            try
            {
                // Both values are filled by SaveToDisk through ref parameters; which alert appears
                // depends only on filePath.
                var filePath = string.Empty;
                var err = string.Empty;

                //QRコード画像が作成されていない場合
                if (!_isShowQrImage)
                {
                    //QRコード画像を作成する
                    OnWriteQrClick(null, null);
                }

                //画像の保存
                //画像ファイルからバイト配列を取得する
                var bytes = ByteArrayUtility.ReadBinaryData(DependencyService.Get<IZxingService>().GetQrImageStream(this.txtQrData.Text, 500, 500));

                //ファイル名の作成
                var saveFileName = "QrImageFile";
                // The file name defaults to "QrImageFile" and is replaced only by a non-empty
                // setting; null or "" keeps the default.
                var settingFileName = App.Settings.SaveQrPngFileName;
                if (!string.IsNullOrEmpty(settingFileName))
                {
                    saveFileName = settingFileName;
                }

                //画像を保存する
                DependencyService.Get<IImageService>().SaveToDisk(saveFileName, bytes, ref err, ref filePath);

                // A non-empty path is shown to the user. An empty path shows message 3 on iOS and
                // message 2 elsewhere.
                if (!string.IsNullOrEmpty(filePath))
                {
                    //保存ファイルパスの表示
                    await DisplayAlert(AppResources.WriteQrPageSaveImageText, AppResources.WriteQrPageAlertMessage4 + System.Environment.NewLine + filePath, AppResources.OK);
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    //保存ファイルパスが無い時
                    await DisplayAlert(AppResources.WriteQrPageSaveImageText, AppResources.WriteQrPageAlertMessage3, AppResources.OK);
                }
                else
                {
                    // Reached on non-iOS platforms when no path came back from SaveToDisk.
                    await DisplayAlert(AppResources.WriteQrPageSaveImageText, AppResources.WriteQrPageAlertMessage2, AppResources.OK);
                }

                //DCIMを開くボタンの表示
                if (Device.RuntimePlatform != Device.iOS)
                {
                    // The Contains check avoids adding the button twice across repeated saves.
                    // OnWriteQrClick removes it again on the next generation.
                    if (!this.scrollLayout.Children.Contains(this.btnOpenFolder))
                    {
                        //フォルダーを開くボタンをスクロールの中に追加する
                        this.scrollLayout.Children.Add(this.btnOpenFolder);
                    }
                }
            }
            catch (Exception e)
            {
                // The saved bytes come from their own GetQrImageStream call with the same text and
                // size, not from the displayed image; errors from that call land here.
                this.lblError.Text = e.Message;
                LogUtility.OutPutError(e);
            }
        }

        /// <summary>
        /// DCIMフォルダーを開く
        /// </summary>
        private async void OpenDcimFolder()
        {
            try
            {
                // Task.Delay(0) returns an already completed task, so execution continues
                // synchronously.
                await System.Threading.Tasks.Task.Delay(0);

                // Opens LocalListPage at the path returned by GetDcimFolderPath.
                NavigationController.PushAsync(new LocalListPage(DependencyService.Get<IImageService>().GetDcimFolderPath()));
            }
            catch (Exception e)
            {
                this.lblError.Text = e.Message;
                LogUtility.OutPutError(e);
            }
        }

        /// <summary>
        /// QRコードを共有から送る
        /// </summary>
        private async void OnShareClick()
        {
            //入力欄の値が空かどうかを判定する
            if (string.IsNullOrEmpty(this.txtQrData.Text))
            {
                //警告を表示する
                await DisplayAlert(AppResources.WriteQrPageTitle, AppResources.WriteQrPageAlertMessage1, AppResources.OK);

                // Nothing is shared when the input is empty.
                return;
            }

            // The image is generated fresh from the current text, so sharing works even if no
            // preview was created or the text has changed since.
            try
            {
                //QRコード画像からバイト配列へ変換する
                var imageBytes = ByteArrayUtility.ReadBinaryData(DependencyService.Get<IZxingService>().GetQrImageStream(this.txtQrData.Text, 500, 500));

                //別画面の送信の表示
                DependencyService.Get<ISharedService>().Show(AppResources.Share, this.txtQrData.Text, imageBytes);
            }
            catch (Exception e)
            {
                // A failure in generation or in the share service is reported the same way as the
                // other handlers.
                this.lblError.Text = e.Message;
                LogUtility.OutPutError(e);
            }
        }

        /// <summary>
        /// リソースの廃棄
        /// </summary>
        public void Dispose()
        {
            try
            {
                //ツールバーの配列の廃棄
                for (int i = 0; i <= ToolbarItems.Count - 1; i++)
                {
                    // Each slot is set to null before the collection is emptied below.
                    ToolbarItems[i] = null;
                }

                //ツールバーの削除
                if (ToolbarItems != null)
                {
                    // Clear removes the slots that were nulled by the loop above.
                    ToolbarItems.Clear();
                }

                //Contentの廃棄
                Content = null;
            }
            catch (Exception e)
            {
                // The log entry is prefixed with the method name and includes the stack trace;
                // errors are not shown in lblError here.
                LogUtility.OutPutError("WriteQrPage.Dispose:" + System.Environment.NewLine + e.Message + System.Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// リソースの廃棄
        /// </summary>
        public override void OnDispose()
        {
            // The base cleanup runs first, then this page's Dispose releases the toolbar and
            // Content, and GC.Collect forces a collection after those references are dropped.
            base.OnDispose();

            //リソースの廃棄
            this.Dispose();

            //GCの呼び出し
            GC.Collect();
        }

        #endregion 特殊メソッド
    }
}
