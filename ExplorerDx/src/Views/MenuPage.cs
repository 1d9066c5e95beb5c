/*
 * Builds the side menu page, which shows a "MENU" label above a list of fixed menu entries, each
 * bound to a title, an icon and a platform-dependent font family. Selecting an entry sets the
 * shared Common.Protocol to FTP when its title contains "ftp" and to SMB otherwise. Tapping clears
 * the selection so that the same entry can be selected again. The entries and their target page
 * types come from MenuListData.
 */
using ExplorerDx.Models;
using ExplorerDx.Resources;
using ExplorerDx.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ExplorerDx.Views
{
	public class MenuPage : ContentPage
	{
		public ListView Menu { get; set; }
		public MenuPage()
		{
			this.IconImageSource = ImageUtility.FromFile("menu3.png");
			Title = "Menu";
			BackgroundColor = Common.MenuBackgroudColor;

			//メニュー一覧を表示
			Menu = new MenuListView(ListViewCachingStrategy.RecycleElement);

			//メニュー選択時のイベント
			Menu.ItemSelected += async (s, e) =>
			{
				try
				{
					// Clearing the selection in ItemTapped raises ItemSelected again with a null
					// item, so this returns early, and the finally block still re-enables the
					// list.
					if (e.SelectedItem == null) return;
					// The list stays disabled while the handler runs and is re-enabled in finally,
					// even when an exception is logged.
					Menu.IsEnabled = false;
					// The match ignores case, so "FTP Explorer" gives FTP, while every other
					// entry, including "Local Explorer" and the QR pages, falls to SMB.
					if (((MenuItem)e.SelectedItem).Title.ToLower().Contains("ftp"))
					{
						Common.Protocol = HostInfo.Protocols.FTP;
					}
					else
					{
						Common.Protocol = HostInfo.Protocols.SMB;
					}
					await System.Threading.Tasks.Task.Delay(0);
				}
				catch (System.Exception exp)
				{
					Library.Utility.LogUtility.OutPutError(exp);
				}
				finally
				{
					Menu.IsEnabled = true;
				}
			};

			//メニューをタップしたときのイベント
			Menu.ItemTapped += async (s, e) =>
			{
				try
				{
					Menu.SelectedItem = null;
					await System.Threading.Tasks.Task.Delay(0);
				}
				catch (System.Exception exp)
				{
					Library.Utility.LogUtility.OutPutError(exp);
				}
			};


			//コンテンツ作成
			int topMargin = 36;
			// Devices with a notch get a top padding of 56 instead of 36 above the title label.
			if (Common.HasNotchStyle) topMargin = 56;
			var menuTitle = new ContentView
			{
				Padding = new Thickness(10, topMargin, 0, 5),
				Content = new Label
				{
					TextColor = Common.MainColor,
					Text = "MENU",
					FontSize = 18
				}
			};
			//（３）コンテンツを表示
			var layout = new Controls.BaseStackLayout
			{
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			layout.Children.Add(menuTitle);
			layout.Children.Add(Menu);

			this.Content = layout;
		}
	}

	public class MenuListView : ListView
	{
		public MenuListView()
		{
			Initialize();
		}
		public MenuListView(ListViewCachingStrategy strategy) : base(strategy) { Initialize(); }

		public void Initialize()
		{
			// Each list instance builds its own MenuListData, so separate lists never share entry
			// objects.
			List<MenuItem> menuList = new MenuListData();
			ItemsSource = menuList;
			VerticalOptions = LayoutOptions.FillAndExpand;
			BackgroundColor = Color.Transparent;

			var cell = new DataTemplate(typeof(Controls.BaseImageCell));
			cell.SetBinding(TextCell.TextProperty, "Title");
			cell.SetBinding(ImageCell.ImageSourceProperty, "IconSource");
			// This binding reads MenuItem.FontFamily, which throws on platforms other than iOS and
			// Android.
			cell.SetBinding(Controls.BaseImageCell.FontFamilyProperty, "FontFamily");
			
			ItemTemplate = cell;
		}
	}

	public class MenuItem
	{
		public string Title { get; set; }
		public string IconSource { get; set; }
		public Type TargetType { get; set; }
		public string FontFamily
		{
			get
			{
				// On iOS this returns the icon font family, and on Android it returns the icon
				// image path value from Common.
				switch (Device.RuntimePlatform)
				{
					case Device.iOS:
						return Common.IconFontFamily;
					case Device.Android:
						return Common.IconImagePath;
					default:
						throw new NotImplementedException("想定していないプラットフォームです。");
				}
			}
		}
	}

	public class MenuListData : List<MenuItem>
	{
		public MenuListData()
		{
			Add(new MenuItem
			{
				Title = "TopPage",
				IconSource = "top120.png",
				TargetType = typeof(MainPage)
			});
			Add(new MenuItem
			{
				Title = "Local Explorer",
				IconSource = "local120.png",
				TargetType = typeof(LocalListPage)
			});

			Add(new MenuItem
			{
				Title = "Lan Explorer",
				IconSource = "smb120.png",
				TargetType = typeof(HostListPage)
			});

			// The Lan and FTP entries open the same HostListPage and differ only by title, which
			// the selection handler uses to choose the protocol.
			Add(new MenuItem
			{
				Title = "FTP Explorer",
				IconSource = "ftp120.png",
				TargetType = typeof(HostListPage)
			});

			// These titles come from resource strings, and the FTP check in the selection handler
			// runs on whatever text they hold.
			Add(new MenuItem
			{
				Title = AppResources.btnReadQrText,
				IconSource = "camera120.png",
				TargetType = typeof(ReadQrPage)
			});



			Add(new MenuItem
			{
				Title = AppResources.btnReadQr2Text,
				IconSource = "wcamera120.png",
				TargetType = typeof(ReadQrPage2)
			});

			Add(new MenuItem
			{
				Title = AppResources.ReadQrFilePageTitle,
				IconSource = "fileqr120.png",
				TargetType = typeof(ReadQrFilePage)
			});

			Add(new MenuItem
			{
				Title = AppResources.btnWriteQrText,
				IconSource = "qrcode120.png",
				TargetType = typeof(WriteQrPage)
			});

			Add(new MenuItem
			{
				Title = AppResources.btnSettingText,
				IconSource = "settings120.png",
				TargetType = typeof(SettingPage)
			});
			Add(new MenuItem
			{
				Title = "Version",
				IconSource = "info120.png",
				TargetType = typeof(VersionPage)
			});
		}
	}
}
