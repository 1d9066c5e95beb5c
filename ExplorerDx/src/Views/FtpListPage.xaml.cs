/*
 * Shows the contents of one FTP directory and lets the user browse it, expand a row, run toolbar
 * file operations or hand a chosen path back to a calling app. Each time the page appears,
 * OnAppearing calls OnConnectClick, which connects through the FTP service on a worker thread and
 * then calls OnSearchClick to list the directory typed in txtDir. OnSearchClick fills FtpList,
 * which is shared with the list cells and the toolbar commands. They call back into OnSearchClick
 * through the ButtonClick delegate so the list refreshes after they act. _index records which row
 * is expanded between selections. Dispose runs from OnDispose and disconnects the service before
 * releasing the list and the page content.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using ExplorerDx.Library.Globalization;
using static ExplorerDx.Models.Common;
using ExplorerDx.Models;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ExplorerDx.Views
{
	/// <summary>
	/// FTP一覧画面
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FtpListPage : BaseContentPage
	{
		#region 定数
		/// <summary>
		/// Row count above which selecting the last row also scrolls the list to its end.
		/// </summary>
		private const int LimitListCount = 5;
		#endregion
		#region FTPの情報
		/// <summary>
		/// Connection settings. They are used to connect, to fill the path box through Url(), to
		/// build the credential prefix of returned paths and for back navigation.
		/// </summary>
		private HostInfo _host;
		/// <summary>
		/// ファイル一覧
		/// </summary>
		public ObservableCollection<ViewModels.FileInfo> FtpList { get; set; }
		#endregion

		/// <summary>
		/// FTPにアクセスするサービス
		/// </summary>
		#region ftpService
		private readonly IFtpService ftpService =
			DependencyService.Get<IFtpService>(DependencyFetchTarget.GlobalInstance);
		#endregion

		/// <summary>
		/// ツールバーを設定するユーティリティ
		/// </summary>
		#region ToolbarItemUtility
		private ToolbarItemUtility _toolbarItemUtility = new ToolbarItemUtility();
		#endregion

		#region ButtonClick
		/// <summary>
		/// Points at OnSearchClick. Cells and toolbar commands receive it so they can trigger a
		/// fresh listing after they change the directory.
		/// </summary>
		private ButtonClick _btnClick;
		#endregion

		#region 画面の状態を記憶
		/// <summary>
		/// 展開されているアイテムの位置
		/// </summary>
		private int _index = -1;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ(FTPの情報、検索したいパス)
		/// </summary>
		/// <param name="ftpInfo"></param>
		/// <param name="searchPath"></param>
		public FtpListPage(HostInfo ftpInfo, string searchPath)
		{
			// _host must be set before Initialize, because Initialize reads _host.Url().
			_host = ftpInfo;

			// 画面初期化
			InitializeComponent();
            Initialize();

			// Runs after Initialize, so the given searchPath replaces the host URL that Initialize
			// writes into txtDir.
			txtDir.Text = searchPath;
		}

		/// <summary>
		/// コンストラクタ(FTPの情報)
		/// </summary>
		public FtpListPage(HostInfo ftpInfo) : base(false)
		{
            // _host must be assigned before Initialize, which reads it.
            _host = ftpInfo;

			// 画面初期化
			InitializeComponent();
            Initialize();
		}
		#endregion

		/// <summary>
		/// 画面初期化
		/// </summary>
		private void Initialize()
		{
			// -1 means no row is expanded. Selection logic and every new search rely on this.
			_index = -1;

			// 画面タイトルを設定
			Title = "FTP";

			// Stays hidden until a search or connect leaves text in it. The finally blocks handle
			// that.
			lblResult.IsVisible = false;

			// マージン
			topLayout.Margin = new Thickness(0);

			// パディング
			topLayout.Padding = new Thickness(0);

			// マージン
			btnToUp.Margin = new Thickness(0, 2.5, 0, 0);

			// マージン
			txtDir.Margin = new Thickness(0, 0, 0, 2.5);

			// マージン
			lblResult.Margin = new Thickness(0, 0, 0, 0);

			// 上にもどる
			btnToUp.BackgroundColor = Color.Transparent;

			// マージン
			lblError.Margin = new Thickness(10, 10, 0, 0);

			// インジケータ
			InitializeIndicator();

			// 検索結果
			FtpList = new ObservableCollection<ViewModels.FileInfo>();

			// Created before the item template and the toolbar, because both capture this
			// delegate.
			_btnClick = new ButtonClick(OnSearchClick);

			// FileListViewCell
			lvResult.ItemTemplate = new DataTemplate(() =>
			{
				// Each cell gets the page, the path box, the refresh delegate and the list view,
				// so it can navigate and relist by itself.
				return new FileListViewCell(this, txtDir, _btnClick, lvResult);
			});

			// 行の高さを可変
			lvResult.HasUnevenRows = true;

			// 対象のファイルを選択する
			lvResult.ItemSelected += async (s, e) =>
			{
				try
				{
					// A non-empty IntentFilePath means another app asked for a file or folder, so
					// a selection may end the page by returning a path.
					if (!string.IsNullOrEmpty(App.IntentFilePath))
					{
						// バックアップ/リストアの場合

                        //  位置
						_index = FtpList.IndexOf(e.SelectedItem as ViewModels.FileInfo);

						// The item path has its scheme prefix swapped before it is returned.
						var fullPath = FtpList[_index].Path.Replace("file://", "smb://");

						if (!_host.IsGuest)
						{
							// Non-guest hosts get a prefix in the form user:NAME/pass:PASSWORD/
							// ahead of the path.
							fullPath = "user:" + _host.UserName + "/pass:" + _host.Password + "/" + fullPath;
						}

						// フォルダ選択モード
						if (Models.Common.IsFolderSelectMode(App.IntentFilePath) && !FtpList[_index].IsFile)
						{
							// アプリに戻る
							DependencyService.Get<IApplicationService>(DependencyFetchTarget.GlobalInstance).ReturnApp(fullPath + "/");
							// In folder-select mode, picking a folder returns its path with a
							// trailing slash.
							return;
						}
						else if (FtpList[_index].IsFile)     // ファイル
						{
							// アプリに戻る
							DependencyService.Get<IApplicationService>(DependencyFetchTarget.GlobalInstance).ReturnApp(fullPath);
							// Picking a file returns its path in either mode. A folder outside
							// folder-select mode falls through to the expand logic below.
							return;
						}
					}

					// 前の要素の位置
					if (_index != -1)
					{
						// プロパティの更新
						var root = FtpList[_index];
						// Reassigning the element raises a replace notification on the
						// ObservableCollection, so the bound cell redraws with its new Expand
						// value.
						root.Expand = false;
						FtpList[_index] = root;
					}

					//  位置
					_index = FtpList.IndexOf(e.SelectedItem as ViewModels.FileInfo);

					//  位置
					if (_index != -1)
					{
						// プロパティの更新
						var info = FtpList[_index];
						// Expands the newly selected row. IndexOf yields -1 for a null or foreign
						// item, and then nothing is expanded.
						info.Expand = true;
						FtpList[_index] = info;
					}

					// Example: with 6 rows, selecting the sixth scrolls to the end so the expanded
					// row stays visible. With 5 rows nothing scrolls.
					if (FtpList != null)
					{
						// 要素数が５より多く、かつ最後の要素のとき
						if (FtpList.Count > LimitListCount && FtpList.Last() == (e.SelectedItem as ViewModels.FileInfo))
						{
							// 最後までスクロール
							lvResult.ScrollTo(FtpList[FtpList.Count - 1], ScrollToPosition.End, true);
						}
					}

					// スレッドの解放
					await Task.Delay(0);
				}
				catch (Exception ex)
				{
					// Errors are shown in lblError. The finally block makes the label visible
					// whenever it holds text.
					lblError.Text = ex.Message;
					LogUtility.OutPutError("LocalListPage.lvResult.ItemSelected:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
				}
				finally
				{
					if (!string.IsNullOrEmpty(lblError.Text))
					{
						lblError.IsVisible = true;
					}
				}
			};

			// テキストボックスの文字列変更
			txtDir.TextChanged += async (s, e) =>
			{
				// Any edit to the path re-enables the search button, which a running search turns
				// off.
				btnSearch.IsEnabled = true;

				// スレッドの解放
				await Task.Delay(0);
			};
			// テキスト入力を可能にする
			txtDir.IsEnabled = true;
			// テキストを設定する
			txtDir.Text = _host.Url();
        
			// ツールバー
			InitializeToolbar();
		}

		/// <summary>
		/// インジケータ初期化
		/// </summary>
		private void InitializeIndicator()
		{
			// ページ、レイアウト
			Indicator.Page = this;
			// Only the page, the background layer and the frame are registered with the indicator.
			// The other layouts are cleared.
			Indicator.RelativeLayout = null;
			Indicator.ScrollView = null;
			Indicator.View = bgLayer;
			Indicator.Frame = frameLayer;
		}

		/// <summary>
		/// ツールバー初期化
		/// </summary>
		private void InitializeToolbar()
		{
			// Releases the utility's previous state and clears existing items, so calling this
			// again does not duplicate toolbar entries.
			_toolbarItemUtility.Dispose();

			// ツールバー
			if (ToolbarItems != null)
			{
				ToolbarItems.Clear();
			}

			// iOS uses the 30-size icon and other platforms the 40-size one.
			var createFolderIconPath = "createfolder40white.png";
			// Priorities run 1 to 5 in the order the items are created below.
			var priority = 1;

			// デバイスによって分ける
			if (Device.RuntimePlatform == Device.iOS)
			{
				// サイズ違い
				createFolderIconPath = "createfolder30white.png";
			}

			// The utility must be initialized with the page's controls before the commands below
			// are built.
			_toolbarItemUtility.Initialize(ToolbarItems, lblError, lblResult, lvResult, FileSystemType.FTP);

			// フォルダを作成する
			_toolbarItemUtility.CreateFolderItem = new ToolbarItem
			{
				IconImageSource = ImageUtility.FromFile(createFolderIconPath),
				Text = AppResources.CreateNewFolder,
				Priority = priority,
				Order = ToolbarItemOrder.Primary,
				Command = _toolbarItemUtility.GetCommandForCreateNewFolder(this, _btnClick)
			};

			// Check is priority 2, Copy 3, Cut 4 and Paste 5.
			priority++;

			// 選択する
			_toolbarItemUtility.CheckBoxItem = new ToolbarItem
			{
				IconImageSource = ImageUtility.FromFile("check40white.png"),
				Text = AppResources.Check,
				Priority = priority,
				Order = ToolbarItemOrder.Primary,
				Command = _toolbarItemUtility.GetCommandCheckBox(this, _btnClick, FtpList)
			};

			priority++;

			// コピーする
			_toolbarItemUtility.CopyItem = new ToolbarItem
			{
				Text = AppResources.Copy,
				Priority = priority,
				Order = ToolbarItemOrder.Secondary,
				Command = _toolbarItemUtility.GetCommandCopy(this, _btnClick, FtpList)
			};

			priority++;

			// 切り取る
			_toolbarItemUtility.CutItem = new ToolbarItem
			{
				Text = AppResources.Cut,
				Priority = priority,
				Order = ToolbarItemOrder.Secondary,
				Command = _toolbarItemUtility.GetCommandCut(this, _btnClick, FtpList)
			};

			priority++;

			// 貼り付ける
			_toolbarItemUtility.PasteItem = new ToolbarItem
			{
				IconImageSource = ImageUtility.FromFile("paste40.png"),
				Text = AppResources.Paste,
				Priority = priority,
				Order = ToolbarItemOrder.Secondary,
				Command = _toolbarItemUtility.GetCommandPaste(this, _btnClick)
			};

			// ツールバー
			ToolbarItems.Add(_toolbarItemUtility.CreateFolderItem);
			// Create-folder and check are the primary items. The rest go to the secondary menu.
			ToolbarItems.Add(_toolbarItemUtility.CheckBoxItem);

			// デバイスによって分ける
			if (Device.RuntimePlatform != Device.iOS)
			{
				// Copy and Cut are added only on non-iOS platforms. Paste is added on every
				// platform.
				ToolbarItems.Add(_toolbarItemUtility.CopyItem);
				ToolbarItems.Add(_toolbarItemUtility.CutItem);
			}

			// Records the path box contents as the starting searched path. OnSearchClick later
			// rewrites this value.
			ToolbarItems.Add(_toolbarItemUtility.PasteItem);

			// 検索パスを初期化
			_toolbarItemUtility.SearchedPath = txtDir.Text;
		}

		/// <summary>
		/// 接続ボタン クリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void OnConnectClick(object sender, EventArgs e)
		{
			// Failures from Connect reach the catch block, which leaves the connect button visible
			// so the user can retry.
			try
			{
				//  インジケータを表示する
				Indicator.ShowIndicator();

				var err = string.Empty;

				// Connect runs off the UI thread. After it returns, the connect button is hidden
				// and the directory is listed.
				await Task.Run(() =>
				{
					// 接続する
					ftpService.Connect(_host);
				});

				if (!string.IsNullOrEmpty(err))
				{
					lblError.Text = err;

					lblError.IsVisible = true;
					btnConnect.IsVisible = true;

					return;
				}

				// 非表示にする
				btnConnect.IsVisible = false;

				// クリックイベント
				OnSearchClick(null, null);

			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;

				// 表示する
				btnConnect.IsVisible = true;

				// エラー出力
				LogUtility.OutPutError(ex);
			}
			finally
			{
				// Each label is shown only when it holds text, so an empty label stays hidden
				// after a retry.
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

				//  インジケータを隠す
				Indicator.HideIndicator();
			}
		}

		/// <summary>
		/// 検索 クリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void OnSearchClick(object sender, EventArgs e)
		{
			// A return inside this try still reaches the finally block, so controls are re-enabled
			// and the indicator is hidden on every path.
			try
			{
				//  インジケータを表示する
				Indicator.ShowIndicator();

				//  位置
				_index = -1;

				// 検索回数を数える
				SearchCountUp();

				// ツールバーを使用不能にする
				_toolbarItemUtility.DisableToolbarItem();

				//  検索ボタンを無効にする
				btnSearch.IsEnabled = false;

				// 上ボタンを無効にする
				btnToUp.IsEnabled = false;

				// クリアする
				lblError.Text = string.Empty;
				// Both message labels are cleared before the search, so the finally block shows
				// only messages from this run.
				lblResult.Text = string.Empty;
				// The list is disabled during the search and re-enabled in finally.
				lvResult.IsEnabled = false;
				lvResult.IsCheckBoxShowing = false;

				// null の場合
				if (FtpList == null)
				{
					// FtpList can be null after Dispose, so it is recreated here rather than
					// cleared.
					FtpList = new ObservableCollection<ViewModels.FileInfo>();
				}
				else
				{
					// クリアする
					FtpList.Clear();
				}

				// Detached before the worker thread fills FtpList, so the list view sees the items
				// only when it is reassigned at the end.
				lvResult.ItemsSource = null;

				// "/"で終わっていないとき
				if (!txtDir.Text.EndsWith("/"))
				{
					// テキストに追加
					txtDir.Text = txtDir.Text + "/";
				}

				//  文字列を置き換え
				_toolbarItemUtility.SearchedPath = txtDir.Text.Replace(@"\", "/");

				txtDir.Text = _toolbarItemUtility.SearchedPath;

				if (string.IsNullOrEmpty(_toolbarItemUtility.SearchedPath))
				{
					await DisplayAlert(AppResources.InputConfirmation,
						AppResources.EnterCorrectDirectoryName,
						AppResources.OK);
					lblResult.Text = AppResources.EnterCorrectDirectoryName;
					return;
				}

				// 指定したパスが存在しない場合
				if (!ftpService.Exists(_toolbarItemUtility.SearchedPath))
				{
					await DisplayAlert(AppResources.ToConfirmPresenceOfFolder,
						AppResources.DirectoryDoesNotExist,
						AppResources.OK);

					lblResult.Text = AppResources.DirectoryDoesNotExist;
					return;
				}

				// ***ファイルとかのリスト取得
				await Task.Run(() =>
				{
					// Sorts by FileName and then by IsFile. Because OrderBy is stable, folders
					// (IsFile false) come first and files second, each group in name order.
					var foundFileInfoList = ftpService.GetFileInfoList(_toolbarItemUtility.SearchedPath);

					var fileInfoList = foundFileInfoList.OrderBy(r => r.FileName).OrderBy(r => r.IsFile); ;

					foreach (var info in fileInfoList)
					{
						// An item is kept unless the caller is in folder-select mode and the item
						// is a file. In folder-select mode only folders are listed.
						if (string.IsNullOrEmpty(App.IntentFilePath) || (!Models.Common.IsFolderSelectMode(App.IntentFilePath) || !info.IsFile))
						{
							FtpList.Add(info);
						}
					}
				});

				// Reattached after filling, so the view binds to the finished collection.
				lvResult.ItemsSource = FtpList;

				if (FtpList.Count == 0)
				{
					// An empty folder sets a message and returns. The finally block then makes the
					// message visible.
					lblResult.Text = AppResources.FolderEmpty;
					return;
				}

				// 先頭を表示する
				Models.Common.ShowListViewStartPosition(lvResult, FtpList[0]);

				// スレッドの解放
				await Task.Delay(500);
			}
			catch (UnauthorizedAccessException unAccessEx)
			{
				// アクセスが拒否された場合
				lblResult.Text = AppResources.UnauthorizedAccessException;
				// Access denial shows a friendly message in lblResult and the raw exception text
				// in lblError.
				lblError.Text = unAccessEx.Message;
			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;

				//  検索ボタンを有効にする
				btnSearch.IsEnabled = true;

				// Any other failure is logged and re-enables search so the user can try another
				// path.
				LogUtility.OutPutError(ex);
			}
			finally
			{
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
				// The list, layout and up button are restored whether the search succeeded or
				// failed.
				abs.IsEnabled = true;
				btnToUp.IsEnabled = true;

				// ツールバーを使用可能にする
				_toolbarItemUtility.EnableToolbarItem();

				// インジケータを隠す
				Indicator.HideIndicator();

				// ボタンを有効にする
				EnableSearchButton(btnSearch);
			}
		}
		/// <summary>
		/// リスト表示 ItemAppearingイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ListLayer_ItemAppearing(object sender, ItemVisibilityEventArgs e)
		{
		}

		/// <summary>
		/// ページサイズ変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AbsolutePageXaml_SizeChanged(object sender, EventArgs e)
		{
			// Recomputes the layout bounds from the page size on every size change. Errors are
			// logged and never thrown.
			try
			{
				// 表示領域をはみ出さない
				var width = Width;
				var height = Height;
				// Height and width are passed by reference, so the subtraction below applies to
				// whatever values the helper leaves.
				SetAbsoleteLayoutSize(lblResult, lblError, ref height, ref width);

				// デバイスによって違う
				if (Device.RuntimePlatform == Device.iOS)
				{
					// A fixed amount of height is reserved above the list, and it differs between
					// iOS and other platforms.
					height = height - 205;
				}
				else
				{
					height = height - 190;
				}
				// PositionProportional makes the x and y values proportional, while width and
				// height stay absolute. The background layer is placed at 0.5, 0.25.
				AbsoluteLayout.SetLayoutFlags(frameLayer, AbsoluteLayoutFlags.PositionProportional);
				AbsoluteLayout.SetLayoutBounds(frameLayer, new Rectangle(0, 0, width, AbsoluteLayout.AutoSize));

				AbsoluteLayout.SetLayoutFlags(bgLayer, AbsoluteLayoutFlags.PositionProportional);
				AbsoluteLayout.SetLayoutBounds(bgLayer, new Rectangle(0.5, 0.25, width, AbsoluteLayout.AutoSize));

				AbsoluteLayout.SetLayoutFlags(lvResult, AbsoluteLayoutFlags.PositionProportional);
				AbsoluteLayout.SetLayoutBounds(lvResult, new Rectangle(0, 0, Width, height));
				abs.HeightRequest = lvResult.Height;
			}
			catch (Exception ex)
			{
				// ログに出力する
				LogUtility.OutPutError("FtpListPage.AbsolutePageXaml_SizeChanged:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// バックボタン押下
		/// </summary>
		/// <returns></returns>
		protected override bool OnBackButtonPressed()
		{
			// Hands the path box, a refresh delegate and the host to the shared back handler,
			// which returns its result to the system.
			return PageBackButtonPress(txtDir, new ButtonClick(OnSearchClick), _host);
		}

		/// <summary>
		/// 上にもどるボタン クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		async void OnToUpClick(object sender, EventArgs e)
		{
			//  インジケータを表示する
			Indicator.ShowIndicator();

			// The host check runs on a worker thread. The back logic is then marshalled onto the
			// main thread because it touches UI controls.
			await Task.Run(() =>
			{
				if (_host == null)
				{
					return;
				}

				Device.BeginInvokeOnMainThread(() => {
					OnBackButtonPressed();
				});
			});
		}

		/// <summary>
		/// 表示時
		/// </summary>
		protected override void OnAppearing()
		{
			// The indicator is re-registered on every appearance, and then a reconnect and relist
			// run, so the page refreshes whenever it returns into view.
			base.OnAppearing();

			// インジケータ初期化
			InitializeIndicator();

            // This is fire-and-forget because OnConnectClick is async void. OnAppearing returns
            // before the connection finishes.
            OnConnectClick(null, null);
        }

        #region 後処理
        /// <summary>
        /// 表示が消えたとき
        /// </summary>
        protected override void OnDisappearing()
		{
			base.OnDisappearing();
		}

		/// <summary>
		/// 解放する
		/// </summary>
		public async void Dispose()
		{
			// 破棄する
			if (_toolbarItemUtility != null)
			{
				// Set to null after disposal, so a second Dispose call skips this block.
				_toolbarItemUtility.Dispose();
				_toolbarItemUtility = null;
			}

			// Any disconnect error is only logged. It does not stop the page from being disposed.
			try
			{
				// 切断する
				await Task.Run(() =>
				{
					// Disconnects on a worker thread; the rest of this method returns to the
					// UI thread.
					ftpService.DisConnect();
				});

				// 解放する
				if (FtpList != null)
				{
					// Cleared and then set to null. OnSearchClick recreates the list if it runs
					// again.
					FtpList.Clear();
					FtpList = null;
				}
				// Xaml をクリア
				base.Content = null;
				// GC
				GC.Collect();
			}
			catch (Exception ex)
			{
				// エラー出力
				LogUtility.OutPutError(ex);
			}
		}

		/// <summary>
		/// 破棄時に呼び出されます
		/// </summary>
		public override void OnDispose()
		{
			//  親を呼び出す
			base.OnDispose();

			// Android特有の問題
			if (lvResult.ItemsSource != null)
			{
				// The items source is detached before the full release, so the list view no longer
				// holds the collection that Dispose clears.
				lvResult.ItemsSource = null;
			}

			// すべて解放する
			Dispose();
		}
		#endregion
	}
}
