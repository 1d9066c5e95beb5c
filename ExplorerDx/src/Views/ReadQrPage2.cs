/*
 * Runs a barcode scanning page that appends each decoded text as one line to a timestamped CSV
 * file. The constructor builds the layout and publishes the scanner through
 * ZXingUtility.ZXingView, and every start and stop call goes through that shared view. Results are
 * written only after SetSavePath has set _savePath. On non-iOS platforms SetSavePath runs in the
 * constructor; on iOS it runs in OnAppearing. When IgnoreTimeOnScan is above zero, scan records
 * kept in the database let the page skip the same text seen again within that many seconds.
 * OnDispose detaches the result handler and may clear the shared view.
 */
using ExplorerDx.Controller;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ZXing.Net.Mobile.Forms;
using System.IO;
using ExplorerDx.ViewModels;

namespace ExplorerDx.Views
{
	public class ReadQrPage2 : BaseContentPage
    {
        /// <summary>
        /// Counts only results actually written to the file; it is shown in lblCount and compared
        /// with 5 in free mode.
        /// </summary>
        private int _readCount = 0;
        /// <summary>
        /// Makes the free-mode limit alert and the navigation after it run only once, even if more
        /// results arrive.
        /// </summary>
        private bool _isShowAlert = false;
        /// <summary>
        /// Static, so every instance of this page shares it. It is set while one OnScanResult call
        /// is in progress so overlapping results are dropped, and is cleared in that call's finally
        /// block.
        /// </summary>
        private static bool _isScanning = false;
        private ZXingDefaultOverlay overlay;
        private Encoding _enc;
        /// <summary>
        /// Resolves the encoding named by App.Settings.EncodeString on first use and caches it in
        /// _enc, so a later change to that setting does not affect an existing page instance.
        /// </summary>
        private Encoding GetEncoding
        {
            get
            {
                if (_enc == null)
                {
                    _enc = Encoding.GetEncoding(App.Settings.EncodeString);
                }
                return _enc;
            }
        }
        /// <summary>
        /// Holds the full CSV path once SetSavePath has finished. While it is empty, OnScanResult
        /// and OpenSavePath return without doing anything.
        /// </summary>
        private string _savePath = string.Empty;
        private BaseLabel lblCount = new BaseLabel(true);
        private BaseLabel lblSpacer = new BaseLabel(false);
        private BaseLabel lblContents = new BaseLabel(true);
        public ReadQrPage2()
        {
            try
            {
                // Marks initialization as in progress so that OnDispose does not null the shared
                // view; OnAppearing clears the flag in its finally block.
                ZXingUtility.IsInitializing = true;
                IconImageSource = ImageUtility.FromFile("icon.png");
                Title = AppResources.ReadQrPage2Title;

                var scanner = new ZXingScannerView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    AutomationId = "zxingScannerView",
                };
                // Scanning is started later through ZXingUtility, not by creating the view.
                scanner.IsScanning = false;
                ZXingUtility.ZXingView = scanner;
                ZXingUtility.IsTorchOn = false;
                
                var topLabel = new Label
                {
                    Text = AppResources.ReadQrPageOverlayTop,
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                };
                var bottomLabel = new Label
                {
                    Text = AppResources.ReadQrPageOverlayBottom,
                    TextColor = Color.Red,
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                };

                var soundButton = new EdSwitchImageButton
                {
                    Margin = new Thickness(5, 0, 0, 0),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.End,
                    OffImageSource = ImageUtility.FromFile("SoundOff.png"),
                    OnImageSource = ImageUtility.FromFile("SoundOn.png"),
                    WidthRequest = 32,
                    HeightRequest = 32,
                };
                // Each toggle button starts from the stored setting, and each click writes the new
                // state back and saves all settings. A failed save is only logged.
                soundButton.Initialize(App.Settings.PlaySoundOnScan);
                soundButton.Clicked += (sender, e) =>
                {
                    try
                    {
                        App.Settings.PlaySoundOnScan = soundButton.IsChecked;
                        DependencyService.Get<ISettingService>().Save(App.Settings);
                    }
                    catch(Exception ex)
					{
                        LogUtility.OutPutError(ex);
					}
                };
                var vibrButton = new EdSwitchImageButton
                {
                    Margin = new Thickness(5, 0, 5, 0),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.End,
                    OffImageSource = ImageUtility.FromFile("VibrationOff48.png"),
                    OnImageSource = ImageUtility.FromFile("VibrationOn48.png"),
                    WidthRequest = 32,
                    HeightRequest = 32,
                };
                vibrButton.Initialize(App.Settings.VibrateOnScan);
                vibrButton.Clicked += (sender, e) =>
                {
                    try
                    {
                        App.Settings.VibrateOnScan = vibrButton.IsChecked;
                        DependencyService.Get<ISettingService>().Save(App.Settings);
                    }
                    catch (Exception ex)
                    {
                        LogUtility.OutPutError(ex);
                    }

                };
                lblCount.VerticalOptions = LayoutOptions.Start;
                lblCount.HorizontalOptions = LayoutOptions.Start;
                lblCount.TextColor = Color.Red;
                lblSpacer.VerticalOptions = LayoutOptions.Start;
                lblSpacer.HorizontalOptions = LayoutOptions.Start;
                lblSpacer.TextColor = Color.Red;
                lblContents.VerticalOptions = LayoutOptions.StartAndExpand;
                lblContents.HorizontalOptions = LayoutOptions.StartAndExpand;
                lblContents.TextColor = Color.Red;
                // The flash button is offered only when the scanner view reports a torch.
                overlay = new ZXingDefaultOverlay
                {
                    TopText = "Hold your phone up to the barcode",
                    BottomText = "Scanning will happen automatically",
                    ShowFlashButton = ZXingUtility.ZXingView.HasTorch,
                    AutomationId = "zxingDefaultOverlay",
                };
                overlay.FlashButtonClicked += (sender, e) =>
                {
                    try
                    {
                        // Toggles the torch on the view and mirrors the new state into
                        // ZXingUtility.IsTorchOn.
                        ZXingUtility.ZXingView.IsTorchOn = !ZXingUtility.ZXingView.IsTorchOn;
                        ZXingUtility.IsTorchOn = ZXingUtility.ZXingView.IsTorchOn;
					}
                    catch (Exception ex)
					{
                        LogUtility.OutPutError(ex);
                        DisplayAlert(Title, ex.Message, AppResources.OK);
					}
                };
                var btnSavePath = new Button
                {
                    Margin = new Thickness(5, 0, 5, 0),
                    Text = AppResources.WriteQrPageOpenFolderText,
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Transparent,
                    TextColor = Color.Blue,
                };
                btnSavePath.Clicked += (sender, e) =>
                {
                    OpenSavePath();
                };

				// Used as the top margin of the top and bottom rows: 15 by default and 40 on iOS.
				// The middle label column sits 30 units lower, at 45 or 70.
				double dRightMargin = 15;
                if (Device.RuntimePlatform == "iOS")
                {
                    dRightMargin = 40;
                }
                var flTop = new BaseStackLayout
                {
                    Margin = new Thickness(5, dRightMargin, 5, 5),
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Horizontal
                };
                flTop.Children.Add(topLabel);

                var flCompnetArea = new BaseStackLayout
                {
                    Margin = new Thickness(5, dRightMargin + 30, 5, 5),
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Orientation = StackOrientation.Vertical
                };
                flCompnetArea.Children.Add(lblCount);
                flCompnetArea.Children.Add(lblSpacer);
                flCompnetArea.Children.Add(lblContents);

                var flRightTop = new BaseStackLayout
                {
                    Margin = new Thickness(5, 0, 5, 5),
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Orientation = StackOrientation.Vertical
                };
                flRightTop.Children.Add(vibrButton);
                flRightTop.Children.Add(soundButton);

                var flBottom = new BaseStackLayout
                {
                    Margin = new Thickness(5, dRightMargin, 5, 5),
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };
                flBottom.Children.Add(bottomLabel);
                flBottom.Children.Add(btnSavePath);
                flBottom.Children.Add(flRightTop);

                var btmMargin = new Thickness(0, 0, 0, 0);
                // Adds 23 units of bottom padding on notched devices so the bottom row clears the
                // screen edge.
                if (Common.HasNotchStyle)
                {
                    btmMargin = new Thickness(0, 0, 0, 23);
                }

				var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = btmMargin
                };
                // The children get no row or column, so they share one cell. Each later child is
                // drawn over the earlier ones, which puts the camera view at the back.
                grid.Children.Add(ZXingUtility.ZXingView);
                grid.Children.Add(overlay);
                grid.Children.Add(flTop);
                grid.Children.Add(flCompnetArea);
                grid.Children.Add(flBottom);

                Content = grid;

				// On non-iOS platforms the save path prompt and scanning both start here.
				// SetSavePath is not awaited, so the camera can run before a path exists, and
				// results are ignored until it is set.
				if (Device.RuntimePlatform != "iOS")
				{
					SetSavePath();
					ZXingUtility.StartScanning(false);
				}
				// In no-dialog mode the counter labels are primed; otherwise they stay empty and
				// each result is shown in an alert instead.
				if (App.Settings.HideConfirmDialog)
                {
                    lblCount.Text = "0";
                    lblSpacer.Text = AppResources.Count + ":";
                    lblContents.Text = "";
                    lblCount.MinimumWidthRequest = 100;
                    lblSpacer.MinimumWidthRequest = 50;
                }
                var tapped = new TapGestureRecognizer();
                // Tapping anywhere restarts the scanner. On non-iOS platforms it is stopped first,
                // then started again.
                tapped.Tapped += (s, e) =>
                {
                    try
                    {
                        if (Device.RuntimePlatform != "iOS")
                        {
                            ZXingUtility.StopScanning();
                        }
                        ZXingUtility.StartScanning(true);
                    }
                    catch (Exception ex)
					{
                        LogUtility.OutPutError(ex);
                        DisplayAlert(Title, ex.Message, AppResources.OK);
					}
                };
                Content.GestureRecognizers.Add(tapped);

                // Queued on a background task and not awaited.
                InitializeScanData();
                // Subscribed after the layout is complete; OnDispose removes it.
                ZXingUtility.ZXingView.OnScanResult += OnScanResult;
            }
            catch (Exception ex)
            {
				LogUtility.OutPutError(ex);
				DisplayAlert(Title, ex.Message, AppResources.OK);
            }
        }

        /// <summary>
        /// Deletes stored scan records whose date is at or before now minus IgnoreTimeOnScan
        /// seconds, on a fire-and-forget thread-pool task, and only logs errors. For example, with
        /// 10 seconds at 12:00:30, records from 12:00:20 or earlier are removed. With 0, every
        /// record up to now is removed.
        /// </summary>
        private void InitializeScanData()
        {
            Task.Run(async () =>
            {
                try
                {
                    var now = DateTimeOffset.Now;
                    var vQrScanInfoList = Common.DbUtil.GetQrScanInfoList().Where(r => r.ScanDate.LocalDateTime <= now.LocalDateTime.AddSeconds(App.Settings.IgnoreTimeOnScan * -1));
                    if (vQrScanInfoList != null && vQrScanInfoList.Count() > 0)
                    {
                        foreach (var qInfo in vQrScanInfoList)
                        {
                            Common.DbUtil.DeleteQrScanInfo(qInfo);
                        }
                    }
                    await Task.Delay(0);
                }
				catch(Exception ex)
				{
                    LogUtility.OutPutError(ex);
				}
			}).ConfigureAwait(false);
        }

        async private void SetSavePath()
        {
			try
			{
				// Returning early keeps one file for the life of the page, even though on iOS this
				// method runs on every OnAppearing.
				if (!string.IsNullOrEmpty(_savePath))
				{
					return;
				}

				var path = Common.GetDocumentPath();

				var saveCsvFileName = App.Settings.SaveQrCsvFileName;
				if (string.IsNullOrEmpty(saveCsvFileName))
				{
					// No file name is stored, so the user is asked for one. The prompt shows the
					// target folder and offers a checkbox that keeps the name for later sessions.
					var inputResult = await DependencyService.Get<IEntryAlertService>().Show(
                        AppResources.ReadQrPage2InputMessage,
						string.Concat(Environment.NewLine, AppResources.SavedPath, "：", path, "/", Environment.NewLine),
						"ScanResult",
						AppResources.OK,
						AppResources.Cancel,
						false,
						true,
                        AppResources.ReadQrPage2SaveDefaultSetting);

					// Cancelling or leaving the name empty stops the scanner and leaves the page;
					// _savePath stays empty.
					if (inputResult.PressedButtonTitle != AppResources.OK || string.IsNullOrEmpty(inputResult.InputText))
					{
                        ZXingUtility.StopScanning();
                        OnBackButtonPressed();
                        return;
					}
					path += "/" + inputResult.InputText;

					if (inputResult.IsChecked)
					{
						App.Settings.SaveQrCsvFileName = inputResult.InputText;
						DependencyService.Get<ISettingService>().Save(App.Settings);
					}
				}
				else
				{
					path += "/" + saveCsvFileName;
				}

				// The 17-digit local timestamp suffix gives each page session its own file.
				var dt = DateTimeOffset.Now.LocalDateTime;
				var saveSuffix = dt.ToString("yyyyMMddHHmmssfff");
				// Without an extension the suffix and ".csv" are appended, so "scan" becomes
				// "scan" plus the stamp plus ".csv". With an extension the suffix goes before it,
				// so "out.txt" becomes "out" plus the stamp plus ".txt".
				if (string.IsNullOrEmpty(Path.GetExtension(path)))
				{
					path += saveSuffix + ".csv";
				}
				else
				{
					path = Path.Combine(Path.GetDirectoryName(path) ?? string.Empty, Path.GetFileNameWithoutExtension(path) + saveSuffix + Path.GetExtension(path));
				}
				_savePath = path;

				// Creates the parent folder if it is missing, for example when the entered name
				// contains a folder part.
				var dir = Path.GetDirectoryName(_savePath);
				if (!DependencyService.Get<IDirectoryService>().Exists(dir))
				{
					DependencyService.Get<IDirectoryService>().CreateDirectory(dir);
				}
			}
			catch (Exception ex)
			{
                LogUtility.OutPutError(ex);
				await DisplayAlert(Title, ex.Message, AppResources.OK);
			}
		}

		/// <summary>
		/// Only calls the base implementation; SetSavePath and OnScanResult call it directly to
		/// leave the page.
		/// </summary>
		protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Stops scanning and pushes a file list of the folder that holds the CSV.
        /// </summary>
        private void OpenSavePath()
        {
			if (string.IsNullOrEmpty(_savePath))
			{
				return;
			}
            ZXingUtility.StopScanning();
            NavigationController.PushAsync(new LocalListPage(Path.GetDirectoryName(_savePath)));
        }

		protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                // Runs again on each appearance, but after the first success the early return in
                // SetSavePath keeps the same file.
                if (Device.RuntimePlatform == "iOS")
                {
                    SetSavePath();
                }
                ZXingUtility.StartScanning(true);
            }
			catch (Exception ex)
			{
				LogUtility.OutPutError(ex);
			}
			finally
            {
                // Runs even if starting the scanner fails, which lets a later OnDispose release
                // the shared view.
                ZXingUtility.IsInitializing = false;
			}
		}

        protected override void OnDisappearing()
		{
			try
			{
                // Stopping the camera before the base call means a page left for OpenSavePath's
                // file list is not scanning in the background.
                ZXingUtility.StopScanning();
            }
			catch (Exception ex)
			{
				LogUtility.OutPutError(ex);
			}
            base.OnDisappearing();
		}

        public override void OnDispose()
        {
            base.OnDispose();
			
                // The handler is removed only if the shared view still exists.
                if (ZXingUtility.ZXingView != null)
                {
                    ZXingUtility.StopScanning();
                    ZXingUtility.ZXingView.OnScanResult -= OnScanResult;
                }

				// If another page instance is still being constructed, the shared view is kept,
				// because it may already belong to that instance.
				if (!ZXingUtility.IsInitializing)
                {
                    ZXingUtility.ZXingView = null;
                }
        }

        /// <summary>
        /// Each decoded result is filtered by the reentrancy flag and the save path, then shown and
        /// saved on the main thread. Afterwards this thread waits IntervalOnScan and restarts the
        /// scanner, except in free mode after 5 saved reads.
        /// </summary>
        private void OnScanResult(ZXing.Result result)
        {
            try
            {
				if(_isScanning)
				{
					return;
				}

				if (string.IsNullOrEmpty(_savePath))
				{
                    return;
				}
				// Set before the scanner is stopped, so results still in flight are dropped by the
				// check above.
				_isScanning = true;
				if (Device.RuntimePlatform != "iOS")
				{
					ZXingUtility.StopScanning();
				}
				// The sound plays on a fire-and-forget task and does not delay the display.
				PlayAlert();
				// リサルトが帰ってきたら表示
				Device.BeginInvokeOnMainThread(async () =>
                {
					try
				{
					var tempSaveStr = string.Empty;
						var dt = DateTimeOffset.Now;
                    // With AddScanDate on, the line starts with the local scan time to the
                    // millisecond, followed by the CSV separator.
                    if(App.Settings.AddScanDate)
                    {
							var dtLocal = dt.LocalDateTime;
							tempSaveStr = string.Concat(dtLocal.ToString(Common.DateFormat() + " HH:mm:ss.fff"), App.Settings.CsvSeparator);
                    }
                    var opStr = result.ToString();

                    var qInfo = new QrScanInfo();
                    qInfo.ScanData = opStr;
                    qInfo.ScanDate = dt;

                    IEnumerable<QrScanInfo> vQrScanInfoList = null;
                    int iRecCnt = 0;
                    // The duplicate check and the insert of the record below both happen only when
                    // IgnoreTimeOnScan is above zero; with 0, every scan is written.
                    if (App.Settings.IgnoreTimeOnScan > 0)
                    {
                        // Matches earlier records with the same text dated within the window. For
                        // example, with 5 seconds, a second scan of the same text at 10:00:03
                        // finds the 10:00:00 record, because that is at or after 09:59:58, so
                        // iRecCnt is 1.
                        vQrScanInfoList = Common.DbUtil.GetQrScanInfoList().Where(r => r.ScanData == qInfo.ScanData && r.ScanDate.LocalDateTime >= qInfo.ScanDate.LocalDateTime.AddSeconds(App.Settings.IgnoreTimeOnScan * -1));
                        if (vQrScanInfoList != null && vQrScanInfoList.Count() > 0)
                        {
                            iRecCnt = vQrScanInfoList.Count();
                        }
                    }

                    if (iRecCnt < 1)
                    {
                        if (App.Settings.IgnoreTimeOnScan > 0)
                        {
                            Common.DbUtil.InsertQrScanInfo(qInfo);
                        }
                        // Only new results reach the file and the counter.
                        Common.FileService.AppendAllText(_savePath, string.Concat(tempSaveStr, opStr, Environment.NewLine), GetEncoding);
                        _readCount++;
                    }
					else
					{
                        // A skipped duplicate is still shown, but marked with a leading "* ".
                        opStr = "* " + opStr;
                    }
					

					if (App.Settings.HideConfirmDialog)
                    {
                        if (App.Settings.VibrateOnScan)
                        {
                            DependencyService.Get<IDeviceService>().PlayVibrate();
                        }
                        lblContents.Text = "";
                        // The count uses "N0", which adds digit grouping, so 1234 shows as "1,234"
                        // in an English culture.
                        lblCount.Text = _readCount.ToString("N0");
                        lblContents.Text = opStr;
                    }
                    else
                    {
                        // In dialog mode, the next result's restart does not wait for this alert
                        // to be dismissed.
                        await DisplayAlert(AppResources.SavedPath + "：" + _savePath, result.ToString(), AppResources.OK);
                    }
                    if (Common.GetFreeMode())
                    {
                        // In free mode, reaching 5 saved reads stops the scanner, shows the limit
                        // alert once, leaves the page and opens the file list.
                        if (_readCount >= 5)
                        {
                            ZXingUtility.StopScanning();
                            if (!_isShowAlert)
                            {
                                _isShowAlert = true;
                                await DisplayAlert(AppResources.ReadQrPage2LimitTitle, AppResources.ReadQrPage2LimitMessage, AppResources.OK);
                                OnBackButtonPressed();
                                OpenSavePath();
                            }
                            return;
                        }
                    }
                    
				}
				catch (Exception ex)
				{
                    LogUtility.OutPutError(ex);
                    await DisplayAlert(Title, ex.Message, AppResources.OK);
				}
				});
                // Runs right after the main-thread work is queued; when the limit has already been
                // reached, the scanner is not restarted.
                if (Common.GetFreeMode())
                {
                    if (_readCount >= 5)
                    {
                        return;
                    }
                }
                // Blocks this callback thread for IntervalOnScan milliseconds. _isScanning stays
                // set during the wait, so results in that time are dropped.
                Task.Delay(App.Settings.IntervalOnScan).Wait();
				if (Device.RuntimePlatform != "iOS")
				{
					ZXingUtility.StartScanning(false);
				}
			}
			catch (Exception ex)
            {
				LogUtility.OutPutError(ex);
                DisplayAlert(Title, ex.Message, AppResources.OK);
			}
			finally
			{
				// Clears the flag on every path out of the method, including the early free-mode
				// return and exceptions.
				_isScanning = false;
			}
		}

		/// <summary>
		/// Plays beep1.mp3 on a thread-pool task when sound is enabled; failures are only logged.
		/// </summary>
		private async void PlayAlert()
		{
			if (!App.Settings.PlaySoundOnScan)
			{
				return;
			}
			await Task.Run(() =>
			{
				try
				{
                    DependencyService.Get<IAudioService>().Play("beep1.mp3");
				}
				catch (Exception ex)
				{
                    LogUtility.OutPutError(ex);
				}
			}).ConfigureAwait(false);
		}
	}
}
