/*
 * Shows the saved hosts for one protocol as a list and reloads them each time the page appears.
 * OnAppearing calls OnSearchClick. That method clears the shared HostList and refills it on a
 * background task from the comma-separated entries in App.Settings. It then rebinds the list to
 * lvResult and resizes the layout through AbsolutePageXaml_SizeChanged. OnAddClick opens HostPage
 * with an entry numbered one past the current count, subject to a cap in free mode. OnDispose
 * unbinds the list, clears HostList and closes the service that matches the page's protocol.
 */
using ExplorerDx.Behaviors;
using ExplorerDx.Controller;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ExplorerDx.ViewModels;
using ExplorerDx.Resources;
using static ExplorerDx.Models.Common;
using ExplorerDx.Services;

namespace ExplorerDx.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HostListPage : BaseContentPage
    {
        /// <summary>
        /// Created in Initialize, refilled by OnSearchClick and set to null by Dispose, which is
        /// why the selection handler checks it for null.
        /// </summary>
        public ObservableCollection<HostInfo> HostList { get; set; }
        /// <summary>
        /// Both constructors overwrite this default before Initialize runs.
        /// </summary>
        private HostInfo.Protocols _protocols = HostInfo.Protocols.SMB;
        /// <summary>
        /// Lists longer than this are scrolled to their first row after loading, and selecting
        /// their last row scrolls it fully into view.
        /// </summary>
        private const int LimitListCount = 5;

        public HostListPage() : base(false)
		{
			InitializeComponent();
            // Without an argument, the protocol comes from the shared Models.Common.Protocol
            // setting.
            _protocols = Models.Common.Protocol;
            Initialize();
        }

        public HostListPage(HostInfo.Protocols protocols) : base(false)
        {
            // InitializeComponent must run first, because Initialize touches the controls named in
            // the XAML.
            InitializeComponent();
            _protocols = protocols;
            Initialize();
        }
        private void Initialize()
        {
            Title = AppResources.HostListPageTitle;
            try
            {
                lblResult.IsVisible = false;
                topLayout.Margin = new Thickness(0.0);
                topLayout.Padding = new Thickness(0.0);
                btnAdd.Margin = new Thickness(0, 2.5, 0, 0);
                lblResult.Margin = new Thickness(0, 0, 0, 0);
                HostList = new ObservableCollection<HostInfo>();
                // Each row cell is given this page, the list view and OnSearchClick wrapped in the
                // ButtonClick delegate.
                Models.Common.ButtonClick btnClick = new Models.Common.ButtonClick(OnSearchClick);
                lvResult.ItemTemplate = new DataTemplate(() => { return new HostListViewCell(this, btnClick, lvResult); });
                lvResult.HasUnevenRows = true;
                lvResult.ItemSelected += async (s, e) => {
                    try
                    {
                        // Only the last row of a long list triggers a scroll, e.g. with six hosts,
                        // selecting the sixth scrolls it to the end.
                        if (HostList != null && HostList.Count > LimitListCount && HostList.Last() == (e.SelectedItem as HostInfo))
                        {
                            lvResult.ScrollTo(HostList[HostList.Count - 1], ScrollToPosition.End, true);
                        }
                        await Task.Delay(0);
                    }
                    catch (Exception ex)
                    {
                        lblError.Text = ex.Message;
                        Library.Utility.LogUtility.OutPutError("HostListPage.lvResult.ItemSelected:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                    finally
                    {
                        // The error label is only shown here, never hidden, so an earlier message
                        // stays visible.
                        if (!string.IsNullOrEmpty(lblError.Text)) { lblError.IsVisible = true; }
                    }
                };
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                LogUtility.OutPutError(ex);
            }
            finally
            {
                if (!string.IsNullOrEmpty(lblError.Text)) { lblError.IsVisible = true; }
            }
        }

        private async void OnSearchClick(object sender, EventArgs e)
        {
            try
            {
                // Buttons and the list stay disabled during the load, and the finally block
                // re-enables them whether or not loading fails.
                btnSearch.IsEnabled = false;
                btnAdd.IsEnabled = false;
                lblError.Text = string.Empty;
                lblResult.Text = string.Empty;
                lvResult.IsEnabled = false;
                lvResult.IsCheckBoxShowing = false;
                // Clearing first keeps a reload from duplicating entries.
                HostList.Clear();
                // On platforms other than iOS the list is detached while loading and reattached
                // after the task completes.
                if (Device.RuntimePlatform != "iOS")
                {
                    lvResult.ItemsSource = null;
                }
                bgLayer.IsVisible = true;
                frameLayer.IsVisible = true;
                await Task.Run(() =>
                {
                    // LAN settings serve every protocol except FTP, which reads its own array.
                    string[] server = App.Settings.LanSettings;
                    if (_protocols == HostInfo.Protocols.FTP)
                    {
                        server = App.Settings.FtpSettings;
                    }
                    if (server != null)
                    {
                        // Null slots are skipped but still advance the index, so the number passed
                        // is the slot position plus one, e.g. slots [a, null, c] give hosts
                        // numbered 1 and 3.
                        for (int i = 0; i <= server.Length - 1; i++)
                        {
                            if (server[i] != null)
                            {
                                HostInfo info = GetRestoreHostInfo(server[i].Split(','), i + 1, _protocols);
                                HostList.Add(info);
                            }
                        }
                    }
                });
                lvResult.ItemsSource = HostList;
                if (HostList.Count == 0)
                {
                    lblResult.Text = AppResources.HostsEmpty;
                }
                else
                {
                    // Only long lists are repositioned to their first row.
                    if (HostList.Count > LimitListCount)
                    {
                        ShowListViewStartPosition(lvResult, HostList[0]);
                        await Task.Delay(500);
                    }
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                btnSearch.IsEnabled = true;
                LogUtility.OutPutError(ex);
            }
            finally
            {
                // Unlike Initialize, both labels are shown or hidden here to match whether they
                // hold text.
                if (!string.IsNullOrEmpty(lblResult.Text)){ lblResult.IsVisible = true; }
                else { lblResult.IsVisible = false; }
                if (!string.IsNullOrEmpty(lblError.Text)) { lblError.IsVisible = true; }
                else { lblError.IsVisible = false; }
                frameLayer.IsVisible = false;
                bgLayer.IsVisible = false;
                lvResult.IsEnabled = true;
                abs.IsEnabled = true;
                btnAdd.IsEnabled = true;
                btnSearch.IsEnabled = true;
                // The handler ignores its arguments, so it is re-run with nulls to size the
                // refreshed layout.
                AbsolutePageXaml_SizeChanged(null, null);
            }
        }

        private void ListLayer_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
        }

        private void AbsolutePageXaml_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // SetAbsoleteLayoutSize takes these by reference and may adjust them before the
                // margins are subtracted.
                double width = this.Width;
                double height = this.Height;
                SetAbsoleteLayoutSize(lblResult, lblError, ref height, ref width);
                // The list height is the page height minus 68 on iOS or 90 elsewhere, minus a
                // further 50 in free mode; e.g. 800 on Android in free mode gives 800 - 50 - 90 =
                // 660.
                double margin1 = 68.0;
                double margin2 = 90.0;
                if (GetFreeMode())
                {
                    height = height - 50.0;
                }
                if (Device.RuntimePlatform == "iOS")
                {
                    height = height - margin1;
                }
                else
                {
                    height = height - margin2;
                }
                AbsoluteLayout.SetLayoutFlags(frameLayer, AbsoluteLayoutFlags.PositionProportional);
                // With PositionProportional, x and y are fractions of the layout while width and
                // height are absolute, so bgLayer sits centred horizontally a quarter of the way
                // down.
                AbsoluteLayout.SetLayoutBounds(frameLayer, new Rectangle(0, 0, width, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(bgLayer, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(bgLayer, new Rectangle(0.5, 0.25, width, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(lvResult, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(lvResult, new Rectangle(0.0, 0.0, Width, height));
                abs.HeightRequest = lvResult.Height;
            }
            catch (Exception ex)
            {
                Library.Utility.LogUtility.OutPutError("LocalListPage.AbsolutePageXaml_SizeChanged:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        protected override bool OnBackButtonPressed()
        {
            try
            {
                // A back press pops this app's own navigation stack when more than one page is on
                // it, and returns true to consume the press.
                if (NavigationController.NavigationStackCount() > 1)
                {
                    NavigationController.PopAsync();
                    return true;
                }
                return base.OnBackButtonPressed();
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return base.OnBackButtonPressed();
            }
        }

        private async void OnAddClick(object sender, EventArgs e)
        {
            try
            {
                ((Button)sender).IsEnabled = false;
                lblError.IsVisible = false;
                lblError.Text = String.Empty;
                // The new host number is one past the bound list's count, e.g. three hosts give 4,
                // and it falls back to 1 when no source is bound.
                int newNo = 1;
                if (lvResult.ItemsSource != null)
                {
                    newNo = (lvResult.ItemsSource as ObservableCollection<HostInfo>).Count + 1;
                }
                // In free mode the dialog replaces navigation once the new number would exceed
                // AllowHostCount.
                if (GetFreeMode() && newNo > AllowHostCount)
                {
                    await DisplayAlert(AppResources.HostListPageLimitTitle, string.Format(AppResources.HostListPageLimitMessage, AllowHostCount), AppResources.OK);
                }
                else
                {
                    // The new entry starts with empty strings for every field after the number and
                    // protocol.
                    NavigationController.PushAsync(new HostPage(new HostInfo(newNo, _protocols, "", "", "", "")));
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                LogUtility.OutPutError("HostListPage.OnAddClick:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                if (!string.IsNullOrEmpty(lblError.Text)) { lblError.IsVisible = true; }
                ((Button)sender).IsEnabled = true;
            }
        }
        protected override void OnAppearing(){
            base.OnAppearing();
            // Reloading on every appearance rebuilds the list whenever the page comes back into
            // view, including after HostPage is popped.
            OnSearchClick(null,null);
            SetAdBanner(bannerView);
        }
        /// <summary>
        /// 画面遷移時に情報をクリアする
        /// </summary>
        public void Dispose()
        {
            // After this, HostList is null, so the page holds no host entries.
            if (HostList != null)
            {
                HostList.Clear();
                HostList = null;
            }
            // Only the service for this page's protocol is shut down, SMB closed and FTP
            // disconnected.
            if (_protocols == HostInfo.Protocols.SMB)
            {
                DependencyService.Get<ISmbService>().Close();
            }
            else if (_protocols == HostInfo.Protocols.FTP)
            {
                DependencyService.Get<IFtpService>().DisConnect();
            }
            // Dropping the content releases the page's visual tree.
            this.Content = null;
        }
        public override void OnDispose()
        {
            base.OnDispose();
            // The list is unbound before Dispose clears and nulls the collection behind it.
            if (lvResult.ItemsSource != null)
            {
                lvResult.ItemsSource = null;
            }
            Dispose();
            // A full collection is requested once the page's references have been dropped.
            GC.Collect();
        }
    }
}
