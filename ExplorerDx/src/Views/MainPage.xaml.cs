/*
 * Start page of the app: it hides the test button, routes a path handed in at launch to a share
 * host list or a local listing, and warns once when the OS version is not supported. Each menu
 * button builds a new page and passes it to MovePage, which pushes it and shows any push error in
 * the label. A back-press counter makes the first back press at the root page show a toast instead
 * of leaving, while the second falls through to the base handling.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ExplorerDx.Views;
using ExplorerDx.Controller;
using ExplorerDx.Models;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using ExplorerDx.Library.Utility;
using ExplorerDx.Resources;

namespace ExplorerDx.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainPage : Controls.BaseContentPage
	{
		/// <summary>
		/// Back presses since the last reset; reset on every navigation, on each appearance and
		/// after a press is passed through.
		/// </summary>
		private int _backButtonPressCount = 0;

		public MainPage() : base(false)
		{
			InitializeComponent();

			Models.Common.RestrictFunction(false);

			btnTestPage.IsEnabled = false;
			btnTestPage.IsVisible = false;

			if (!string.IsNullOrEmpty(App.IntentFilePath))
			{
				// The folder marker is stripped so the listing page gets a plain path.
				string path = App.IntentFilePath.Replace("?isfolder=true", "");
				// Share paths open the host list rather than a local listing; a host list opened
				// this way gets no protocol.
				// Pushed from the main thread: on Android this page is built on a pool thread before
				// the navigation page around it exists.
				if (path.Contains("smb://"))
				{
					Device.BeginInvokeOnMainThread(() => MovePage(null, new HostListPage()));
				}
				else
				{
					Device.BeginInvokeOnMainThread(() => MovePage(null, new LocalListPage(path)));
				}
			}

			CheckOsVersion();
		}

		/// <summary>
		/// Runs as async void from the constructor, so all errors are caught and logged here
		/// instead of escaping.
		/// </summary>
		private async void CheckOsVersion()
		{
			try
			{
				if (!Common.IsSupportOsVersion)
				{
					int osVersion = Common.GetOsVersion;
					await DisplayAlert(
						AppResources.OSCheckTitle,
						AppResources.OSCheckMessage + Environment.NewLine + "OS Version:" + osVersion.ToString(),
						AppResources.OK);
				}
			}
			catch (Exception ex)
			{
				LogUtility.OutPutError(ex);
			}
		}

		private void OnLocalClick(object sender, EventArgs e)
		{
			MovePage(sender, new LocalListPage());
		}

		private void OnLanClick(object sender, EventArgs e)
		{
			MovePage(sender, new HostListPage(ViewModels.HostInfo.Protocols.SMB));
		}

		private void OnFtpClick(object sender, EventArgs e)
		{
			MovePage(sender, new HostListPage(ViewModels.HostInfo.Protocols.FTP));
		}

		private void OnReadQrClick(object sender, EventArgs e)
		{
			MovePage(sender, new ReadQrPage());
		}

		private void OnReadQr2Click(object sender, EventArgs e)
		{
			MovePage(sender, new ReadQrPage2());
		}
		
		private void OnWriteQrClick(object sender, EventArgs e)
		{
			MovePage(sender, new WriteQrPage());
		}

		private void OnReadQrFileClick(object sender, EventArgs e)
		{
			MovePage(sender, new ReadQrFilePage());
		}

		private void OnSettingClick(object sender, EventArgs e)
		{
			MovePage(sender, new SettingPage());
		}

		private void OnTestPageClick(object sender, EventArgs e)
		{
			MovePage(sender, new TestPage());
		}

		private void OnPurchaseClick(object sender, EventArgs e)
		{
			MovePage(sender, new PurchasePage());
		}

		/// <summary>
		/// Sender is null for launch-path navigation, so no button is toggled; otherwise it must be
		/// a Button. The push call isn't awaited, so finally re-enables the button as soon as that
		/// call returns.
		/// </summary>
		private void MovePage(object sender, Page contentPage)
		{

			try
			{
				if (sender != null)
				{
					((Button)sender).IsEnabled = false;
				}
				lblError.IsVisible = false;
				lblError.Text = string.Empty;

				_backButtonPressCount = 0;
				NavigationController.PushAsync(contentPage);
			}
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
				LogUtility.OutPutError("MainPage.MovePage:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
			}
			finally
			{
				// Only the catch sets the text, so the label appears only after a failed push.
				if (!String.IsNullOrEmpty(lblError.Text))
				{
					lblError.IsVisible = true;
				}
				if (sender != null)
				{
					((Button)sender).IsEnabled = true;
				}
			}
		}

		protected override void OnAppearing()
		{
			try
			{
				base.OnAppearing();
				_backButtonPressCount = 0;
				// The ad banner is set again on every appearance, including returns from pushed
				// pages.
				Common.SetAdBanner(bannerView);
			}
			catch (Exception ex)
			{
				LogUtility.OutPutError(ex);
			}
		}

		/// <summary>
		/// At the root: first press makes the count 1, shows the toast and returns true; a second
		/// press makes it 2, resets it to 0 and returns the base result. With more than one page
		/// stacked, the press is passed through at once.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			bool baseRet = base.OnBackButtonPressed();

			_backButtonPressCount++;

			if (_backButtonPressCount <= 1 
				&& NavigationController.NavigationStackCount() <= 1)
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					DependencyService.Get<IToastService>().Show(AppResources.BackButtonMessage);
				});

				return true;
			}

			_backButtonPressCount = 0;
			return baseRet;
		}

		/// <summary>
		/// Pops one page when deeper than the root, otherwise defers to the base handler; on error
		/// it logs and returns false.
		/// </summary>
		public bool IsBackButtonPressed()
		{
			try
			{
				if (NavigationController.NavigationStackCount() > 1)
				{
					NavigationController.PopAsync();
					return true;
				}
				else
				{
					return base.OnBackButtonPressed();
				}
			}
			catch (Exception ex)
			{
				LogUtility.OutPutError("MainPage.IsBackButtonPressed:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
				return false;
			}
		}
	}
}
