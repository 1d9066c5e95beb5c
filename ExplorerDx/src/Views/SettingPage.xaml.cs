/*
 * Lets the user view and edit the app-wide settings object App.Settings and shows the purchase or
 * restore controls that match the current free-mode state. The constructor fills the pickers and
 * labels, attaches control handlers, copies slider values into settings and text entries, and
 * subscribes to in-app purchase events and Common.OnSavePurchaseState. Those events lead to
 * OnPurchaseProductComplete or LockPurchase, and LockPurchase redraws the purchase section on the
 * main thread. Each scan slider and its text entry mirror each other, and _textChanging stops the
 * two from feeding back into each other. OnSaveClick copies the switches and file names into
 * App.Settings and persists them through ISettingService.
 */
using ExplorerDx.Controls;
using ExplorerDx.Models;
using ExplorerDx.Resources;
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using System;
using System.Linq;
using Xamarin.Forms;

namespace ExplorerDx.Views
{
	public partial class SettingPage : BaseContentPage
	{
		/// <summary>
		/// Holds the delegate instance added to Common.OnSavePurchaseState; which LockPurchase
		/// overload it wraps is decided by the delegate's signature.
		/// </summary>
		private Models.Common.OnSavePurchaseStateDelegate _savePurchaseStateDelegate;
		/// <summary>
		/// True only while a text entry pushes its parsed number into a slider, so the slider
		/// handlers skip SetSliderValue and do not rewrite the text the user is typing.
		/// </summary>
		private bool _textChanging;


		public SettingPage() : base(false)
		{
			InitializeComponent();
			Title = AppResources.SettingPageTitle;

			// If any step below throws, the rest of the setup is skipped, the message goes to
			// lblError, and the finally block shows lblError whenever it has text.
			try
			{
				// The default PNG name is stored before BindingContext is set, so anything bound
				// to it starts with a value.
				if (string.IsNullOrEmpty(App.Settings.SaveQrPngFileName))
				{
					App.Settings.SaveQrPngFileName = "QrImageFile";
				}

				if (Device.RuntimePlatform == Device.Android)
				{
					lnkPurchasePage.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
				}

				// Bindings read and write the shared settings object directly; controls set by
				// hand below are not bound.
				BindingContext = App.Settings;

				btnRestore.Text = " " + btnRestore.Text + " ";
				btnRestore.Margin = new Thickness(10,5,10,5);

				// Adds the save folder path, placeholder file names and a note that no extension
				// is needed to each label's own text.
				lblSetting1.Text = lblSetting1.Text + Environment.NewLine + "(" + AppResources.SettingPageSaveFolderName + ": " + Models.Common.GetDocumentPath() + "/)" + Environment.NewLine + "(" + AppResources.SettingPageSaveFileName + ": XXXXXXX.csv)" + Environment.NewLine + "(※" + AppResources.ExtensionIsNotrequired + ")";
				lblSetting2.Text = lblSetting2.Text + Environment.NewLine + "(" + AppResources.SettingPageSaveFileName + ": XXXXXXX.png)" + Environment.NewLine + "(※" + AppResources.ExtensionIsNotrequired + ")";
				lblSetting3.Text = lblSetting3.Text + Environment.NewLine + "(" + AppResources.SettingPageSetting3_2 + ")";

				// Items are added only when the picker is empty, so a picker that already has
				// items is not filled twice.
				if(pkEncode.Items.Count() == 0)
				{
					foreach (string item in Models.Common.Encodings)
					{
						pkEncode.Items.Add(item);
					}

					// Picks the first entry that contains the saved EncodeString. An empty
					// EncodeString matches the first entry, and no match leaves SelectedItem null.
					pkEncode.SelectedItem = Models.Common.Encodings.FirstOrDefault(s => s.Contains(App.Settings.EncodeString));
				}

				if (pkCsvSeparator.Items.Count() == 0)
				{
					pkCsvSeparator.Items.Add(AppResources.CommaSeparator);
					pkCsvSeparator.Items.Add(AppResources.TabSeparator);

					// Only a stored tab selects the Tab item; any other value, including null or
					// empty, selects Comma.
					if(App.Settings.CsvSeparator == "\t")
					{
						pkCsvSeparator.SelectedItem = AppResources.TabSeparator;
					}
					else
					{
						pkCsvSeparator.SelectedItem = AppResources.CommaSeparator;
					}
				}

				// These handlers are attached after BindingContext is set, so the initial bound
				// values do not trigger them.
				swHideConfirmDialog.Toggled += OnHideConfirmDialogToggled;
				swAddScanDate.Toggled += OnAddScanDateToggled;

				slIntervalOnScan.ValueChanged += OnIntervalOnScanValueChanged;
				slIgnoreTimeOnScan.ValueChanged += OnIgnoreTimeOnScanValueChanged;

				// A null sender updates both settings and both text entries from the current
				// slider positions.
				SetSliderValue(null);

				// Unit labels: milliseconds for the scan interval and seconds for the ignore time.
				lblIntervalOnScan.Text = "ミリ秒";
				lblIgnoreTimeOnScan.Text = "秒";

				txtIntervalOnScan.TextChanged += OnIntervalOnScanTextChanged;
				txtIntervalOnScan.Completed += OnIntervalOnScanCompleted;
				txtIgnoreTimeOnScan.TextChanged += OnIgnoreTimeOnScanTextChanged;
				txtIgnoreTimeOnScan.Completed += OnIgnoreTimeOnScanCompleted;

				// Called directly to set the log buttons' visibility from the switch's current
				// state; the arguments are not read.
				OnOutPutLogToggled(null, null);
				btnOpenLog.Margin = new Thickness(5);
				btnDeltLog.Margin = new Thickness(5);
				btnOpenLog.Text = " " + btnOpenLog.Text + " ";
				btnDeltLog.Text = " " + btnDeltLog.Text + " ";

				lnkPurchasePage.Page = new PurchasePage();

				// A successful purchase goes to OnPurchaseProductComplete, while a purchase error
				// and a cancelled restore both end in LockPurchase redrawing the purchase section.
				App.GetInAppService().OnPurchaseProduct += OnPurchaseProductComplete;
				App.GetInAppService().OnPurchaseProductError += LockPurchase;
				App.GetInAppService().OnRestoreCancelled += OnRestoreCancelled;

				_savePurchaseStateDelegate = new Models.Common.OnSavePurchaseStateDelegate(LockPurchase);
				ExplorerDx.Models.Common.OnSavePurchaseState += _savePurchaseStateDelegate;

				// Runs before the first LockPurchase, which reads GetFreeMode.
				ExplorerDx.Models.Common.SetFreeMode();

				// On iOS the section stays in the "Connecting..." state until a purchase event
				// calls LockPurchase; on other platforms it is drawn at once.
				if(Device.RuntimePlatform == Device.iOS)
				{
					ScreenControlOnConnecting();
				}
				else
				{
					LockPurchase();
				}
			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError(ex);
			}
			finally
			{
				if (!string.IsNullOrEmpty(lblError.Text))
				{
					lblError.IsVisible = true;
				}
			}
		}

		//iOSで「購入情報を取得中」の場合の画面制御
		private void ScreenControlOnConnecting()
		{
			// Hides the purchase link, the note label and the restore button, leaving only
			// lblSetting4 with its placeholder text until LockPurchase redraws the section.
			lblSetting4.Text = "Connecting...";

			lnkPurchasePage.IsEnabled = false;
			lnkPurchasePage.IsVisible = false;

			lblSetting4_2.IsEnabled = false;
			lblSetting4_2.IsVisible = false;

			btnRestore.IsEnabled = false;
			btnRestore.IsVisible = false;
		}

		///「復元」がキャンセルされた場合の処理
		void OnRestoreCancelled()
		{
			//購入状態に合わせてファイル設定を更新
			Common.UpdateSettingsForOffline();

			// Redraws the purchase section after the settings have been brought in line with the
			// purchase state.
			LockPurchase();
		}

		//購入状態により表示の出し分け
		void LockPurchase(int code, string sku)
		{
			// code and sku are not read. The UI work is queued to the main thread because purchase
			// service events can call this.
			Device.BeginInvokeOnMainThread(() => {
				// When not in free mode, a purchased message is shown and all purchase controls
				// are hidden. In free mode the link and note are shown. On iOS with
				// Common.IsExpiredDate false, the restore button takes the link's place.
				if(!ExplorerDx.Models.Common.GetFreeMode())
				{
					lblSetting4.Text = AppResources.SettingPageSetting4_2;
					lnkPurchasePage.IsEnabled = false;
					lnkPurchasePage.IsVisible = false;
					lblSetting4_2.IsEnabled = false;
					lblSetting4_2.IsVisible = false;
					btnRestore.IsEnabled = false;
					btnRestore.IsVisible = false;
				}
				else
				{
					lblSetting4.Text = AppResources.SettingPageSetting4;
					lnkPurchasePage.IsEnabled = true;
					lnkPurchasePage.IsVisible = true;
					lblSetting4_2.IsEnabled = true;
					lblSetting4_2.IsVisible = true;
					btnRestore.IsEnabled = false;
					btnRestore.IsVisible = false;

					if(Device.RuntimePlatform == Device.iOS && !Common.IsExpiredDate())
					{
						btnRestore.IsEnabled = true;
						btnRestore.IsVisible = true;
						lnkPurchasePage.IsEnabled = false;
						lnkPurchasePage.IsVisible = false;
					}
				}

				// The ad banner is refreshed on every redraw, so it follows the purchase state.
				Common.SetAdBanner(bannerView);

			});
		}

		/// <summary>
		/// Parameterless form for callers that have no purchase result; the values passed are not
		/// read.
		/// </summary>
		private void LockPurchase()
		{
			LockPurchase(0, "");
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			try
			{
				// Runs on every appearance. In free mode the scan-date switch, separator picker
				// and ignore-time controls are disabled, and then RestrictFunction(true) is
				// called.
				if(Common.GetFreeMode())
				{
					swAddScanDate.IsEnabled = false;
					// Turning the switch off fires OnAddScanDateToggled, which also hides the
					// separator picker.
					swAddScanDate.IsToggled = false;
					pkCsvSeparator.IsEnabled = false;
					slIgnoreTimeOnScan.IsEnabled = false;
					txtIgnoreTimeOnScan.IsEnabled = false;

					Common.RestrictFunction(true);
				}
				else
				{
					swAddScanDate.IsEnabled = true;
					pkCsvSeparator.IsEnabled = true;
				}

				Common.SetAdBanner(bannerView);

			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError(ex);
			}
		}

		private async void OnSaveClick(object sender, EventArgs e)
		{
			try
			{
				// Setting Text fires the TextChanged handler, which moves the slider. The interval
				// and ignore time are not copied here; App.Settings gets them through
				// SetSliderValue.
				if(string.IsNullOrEmpty(txtIntervalOnScan.Text))
				{
					txtIntervalOnScan.Text = "1,000";
				}

				if(string.IsNullOrEmpty(txtIgnoreTimeOnScan.Text))
				{
					txtIgnoreTimeOnScan.Text = "0";
				}

				// A null entry is saved as an empty string.
				App.Settings.SaveQrCsvFileName = txtSaveQrCsvFileName.Text ?? "";
				App.Settings.SaveQrPngFileName = txtSaveQrPngFileName.Text ?? "";
				App.Settings.HideConfirmDialog = swHideConfirmDialog.IsToggled;
				App.Settings.VibrateOnScan = swVibrateOnScan.IsToggled;
				App.Settings.PlaySoundOnScan = swPlaySoundOnScan.IsToggled;
				App.Settings.AddScanDate = swAddScanDate.IsToggled;
				App.Settings.ShowFolderSize = swShowFolderSize.IsToggled;
				App.Settings.ShowLastOpenedFolder = swShowLastOpenedFolder.IsToggled;
				App.Settings.OutputLog = swOutputLog.IsToggled;

				DependencyService.Get<ISettingService>().Save(App.Settings);

				// The alert reflects what CanSave reports after Save, not a result returned by
				// Save.
				if (DependencyService.Get<ISettingService>().CanSave())
				{
					await DisplayAlert(AppResources.SettingPageAlertTitle1, AppResources.SettingPageAlertMessage1, AppResources.OK);
				}
				else
				{
					await DisplayAlert(AppResources.SettingPageAlertTitle1, AppResources.SettingPageErrorMessage1, AppResources.OK);
				}
			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError(ex);
			}
		}

		private void OnPurchaseProductComplete()
		{
			// On iOS the restriction flag is set in settings before SetFreeMode runs.
			if(Device.RuntimePlatform == Device.iOS)
			{
				App.Settings.IsCancellationOfRestriction = true;
			}

			Common.SetFreeMode();
		}

		private void OnRestoreEnter(object sender, EventArgs e)
		{
			// The button is disabled at once and any earlier error is cleared. After an early
			// return it stays disabled until LockPurchase redraws the section.
			btnRestore.IsEnabled = false;
			lblError.Text = string.Empty;
			lblError.IsVisible = false;

			try
			{
				if(!Models.Common.NetworkService.IsNetworkAvailable())
				{
					// DisplayAlert is not awaited, so the method returns while the alert shows;
					// the finally block then shows the same message in lblError.
					DisplayAlert(AppResources.ConfirmConnectionTitle, AppResources.ConfirmConnectionMessage1, AppResources.OK);
					lblError.Text = AppResources.ConfirmConnectionMessage1;
					return;
				}

				if (!App.GetInAppService().IsConnected())
				{
					DisplayAlert(AppResources.ConfirmConnectionTitle, AppResources.CouldNotConnectInAppService, AppResources.OK);
					lblError.Text = AppResources.CouldNotConnectInAppService;
					return;
				}

				// The flag is set before RestoreProducts starts, so it is already true when the
				// restore results arrive.
				Common.IsRestoreButtonClick = true;
				App.GetInAppService().RestoreProducts(Common.ItemType);
			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError(ex);
			}
			finally
			{
				if (!string.IsNullOrEmpty(lblError.Text))
				{
					lblError.IsVisible = true;
				}
			}
		}

		private void OnOutPutLogToggled(object sender, EventArgs e)
		{
			// Both log buttons are shown only while log output is on.
			if (swOutputLog.IsToggled)
			{
				btnOpenLog.IsVisible = true;
				btnDeltLog.IsVisible = true;
			}
			else
			{
				btnOpenLog.IsVisible = false;
				btnDeltLog.IsVisible = false;
			}
		}

		private void OnHideConfirmDialogToggled(object sender, EventArgs e)
		{
			// The vibrate switch and its label appear only while the confirm dialog is hidden.
			if (swHideConfirmDialog.IsToggled)
			{
				lblSetting9_2.IsVisible = true;
				swVibrateOnScan.IsVisible = true;
				swVibrateOnScan.IsEnabled = true;
			}
			else
			{
				lblSetting9_2.IsVisible = false;
				swVibrateOnScan.IsVisible = false;
				swVibrateOnScan.IsEnabled = false;
			}
		}

		private void OnAddScanDateToggled(object sender, EventArgs e)
		{
			// The separator picker is shown only while the scan date is added.
			if (swAddScanDate.IsToggled)
			{
				pkCsvSeparator.IsVisible = true;
			}
			else
			{
				pkCsvSeparator.IsVisible = false;
			}
		}

		private async void OnOpenLogClick(object sender, EventArgs e)
		{
			try
			{
				// Only the existence of today's log is checked before the log page opens.
				if(LogUtility.IsExistsLogOfToday)
				{
					Controller.NavigationController.PushAsync(new LogPage());
				}
				else
				{
					await DisplayAlert("OpenLog", "File does not exists.", AppResources.OK);
				}

			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError(ex);
			}
		}

		private async void OnDeleteLogClick(object sender, EventArgs e)
		{
			try
			{
				// Deletes every file in the log folder, not just today's. If one delete throws,
				// the loop stops, the files not yet reached stay, and the error is shown.
				string dirPath = LogUtility.GetSavePath();
				foreach(string filePath in DependencyService.Get<IDirectoryService>().GetFiles(dirPath))
				{
					DependencyService.Get<IFileService>().Delete(filePath);
				}

				await DisplayAlert("Delete Log", "Deleted all log", AppResources.OK);

			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError(ex);
			}
		}

		private void OnEncodeChanged(object sender, EventArgs e)
		{
			string selectedValue = pkEncode.SelectedItem.ToString();

			if(!string.IsNullOrEmpty(selectedValue))
			{
				// Keeps the trimmed text after the first ':'; for example "A: B" stores "B". With
				// no ':', IndexOf returns -1, so Substring(0) keeps the whole string.
				App.Settings.EncodeString = selectedValue.Substring(selectedValue.IndexOf(":") + 1).Trim();
			}
			else
			{
				App.Settings.EncodeString = "UTF-8";
			}
		}

		private void OnCsvSeparatorChanged(object sender, EventArgs e)
		{
			// Any item other than the Tab item is stored as a comma.
			if(pkCsvSeparator.SelectedItem.ToString() == AppResources.TabSeparator)
			{
				App.Settings.CsvSeparator = "\t";
			}
			else
			{
				App.Settings.CsvSeparator = ",";
			}
		}

		private void OnIntervalOnScanValueChanged(object sender, ValueChangedEventArgs e)
		{
			// Compares integer-truncated values, so a move from 12.2 to 12.8 does nothing; changes
			// caused by typed text are skipped through _textChanging.
			if((int)e.OldValue != (int)e.NewValue && !_textChanging)
			{
				SetSliderValue(sender);
			}
		}

		private void OnIgnoreTimeOnScanValueChanged(object sender, ValueChangedEventArgs e)
		{
			if ((int)e.OldValue != (int)e.NewValue && !_textChanging)
			{
				SetSliderValue(sender);
			}
		}

		private void OnIntervalOnScanCompleted(object sender, EventArgs e)
		{
			int newValue = 0;

			// Commas are removed before parsing. A value above Maximum or below Minimum is
			// replaced by that bound in the entry's Format, an in-range value is left as typed,
			// and unparseable or empty text resets to "1,000".
			if(int.TryParse(txtIntervalOnScan.Text.Replace(",", ""), out newValue))
			{
				if(newValue > slIntervalOnScan.Maximum)
				{
					txtIntervalOnScan.Text = Convert.ToInt32(slIntervalOnScan.Maximum).ToString(txtIntervalOnScan.Format);
				}
				else if(newValue < slIntervalOnScan.Minimum)
				{
					txtIntervalOnScan.Text = Convert.ToInt32(slIntervalOnScan.Minimum).ToString(txtIntervalOnScan.Format);
				}
			}
			else
			{
				txtIntervalOnScan.Text = "1,000";
				return;
			}
		}

		private void OnIgnoreTimeOnScanCompleted(object sender, EventArgs e)
		{
			int newValue = 0;

			// Same clamping as the interval entry, using the ignore-time slider's bounds;
			// unparseable text resets to "0".
			if (int.TryParse(txtIgnoreTimeOnScan.Text.Replace(",", ""), out newValue))
			{
				if (newValue > slIgnoreTimeOnScan.Maximum)
				{
					txtIgnoreTimeOnScan.Text = Convert.ToInt32(slIgnoreTimeOnScan.Maximum).ToString(txtIgnoreTimeOnScan.Format);
				}
				else if (newValue < slIgnoreTimeOnScan.Minimum)
				{
					txtIgnoreTimeOnScan.Text = Convert.ToInt32(slIgnoreTimeOnScan.Minimum).ToString(txtIgnoreTimeOnScan.Format);
				}
			}
			else
			{
				txtIgnoreTimeOnScan.Text = "0";
				return;
			}
		}

		private void OnIntervalOnScanTextChanged(object sender, TextChangedEventArgs e)
		{
			// Old and new text are compared without commas, so reformatting "1000" as "1,000" does
			// not run the update again.
			string newValue = e.NewTextValue.Replace(",", "");

			if(e.OldTextValue.Replace(",", "") != newValue)
			{
				//++ Change Text when Focus Lost for iOS
				if(Device.RuntimePlatform == Device.iOS && !string.IsNullOrEmpty(newValue))
				{
					OnIntervalOnScanCompleted(null, null);
				}

				int newValueInt = 0;

				// _textChanging is set around the slider update so that
				// OnIntervalOnScanValueChanged does not call SetSliderValue and overwrite the
				// entry.
				if (int.TryParse(newValue, out newValueInt))
				{
					_textChanging = true;
					slIntervalOnScan.Value = newValueInt;
					_textChanging = false;
				}
			}
		}

		private void OnIgnoreTimeOnScanTextChanged(object sender, TextChangedEventArgs e)
		{
			// Mirrors the interval handler for the ignore-time entry and slider.
			string newValue = e.NewTextValue.Replace(",", "");

			if (e.OldTextValue.Replace(",", "") != newValue)
			{
				//++ Change Text when Focus Lost for iOS
				if (Device.RuntimePlatform == Device.iOS && !string.IsNullOrEmpty(newValue))
				{
					OnIgnoreTimeOnScanCompleted(null, null);
				}

				int newValueInt = 0;

				if (int.TryParse(newValue, out newValueInt))
				{
					_textChanging = true;
					slIgnoreTimeOnScan.Value = newValueInt;
					_textChanging = false;
				}
			}
		}

		private void SetSliderValue(object sender)
		{
			try
			{
				// A null sender updates both pairs; otherwise only the pair whose slider moved is
				// updated.
				if (((BaseSlider)sender == null || (BaseSlider)sender == slIntervalOnScan))
				{
					//スライダーの値より大きい数値が常時入ることはないし、
					//1/1000秒なので、小数点以下を考慮する必要はない。
					App.Settings.IntervalOnScan = slIntervalOnScan.IntValue;

					// The text is rewritten only when its digits differ from the slider's value,
					// for example "1,000" against 1000 is left alone, which keeps TextChanged from
					// looping.
					if (txtIntervalOnScan.Text.Replace(",", "") != slIntervalOnScan.IntValue.ToString())
					{
						txtIntervalOnScan.Text = App.Settings.IntervalOnScan.ToString(txtIgnoreTimeOnScan.Format);
					}
				}

				if (((BaseSlider)sender == null || (BaseSlider)sender == slIgnoreTimeOnScan))
				{
					App.Settings.IgnoreTimeOnScan = slIgnoreTimeOnScan.IntValue;

					// Same check for the ignore-time pair, so text that already matches the slider
					// is not reformatted.
					if (txtIgnoreTimeOnScan.Text.Replace(",", "") != slIgnoreTimeOnScan.IntValue.ToString())
					{
						txtIgnoreTimeOnScan.Text = App.Settings.IgnoreTimeOnScan.ToString(txtIgnoreTimeOnScan.Format);
					}
				}
			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError(ex);
			}
		}

		public override void OnDispose()
		{
			base.OnDispose();

			try
			{
				// Detaches the control event handlers attached in the constructor.
				swHideConfirmDialog.Toggled -= OnHideConfirmDialogToggled;
				swAddScanDate.Toggled -= OnAddScanDateToggled;

				slIntervalOnScan.ValueChanged -= OnIntervalOnScanValueChanged;
				slIgnoreTimeOnScan.ValueChanged -= OnIgnoreTimeOnScanValueChanged;

				txtIntervalOnScan.TextChanged -= OnIntervalOnScanTextChanged;

				txtIgnoreTimeOnScan.TextChanged -= OnIgnoreTimeOnScanTextChanged;
				txtIgnoreTimeOnScan.Completed -= OnIgnoreTimeOnScanCompleted;


			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError(ex);
			}
		}
	}
}
