/*
 * Shows one saved host as a list row: a protocol icon, the host name, and a line with IP, a
 * backslash and the user name, with a leading checkbox when the parent list shows checkboxes. The
 * checkbox sets the host's IsDeleting flag, and Edit opens HostPage for the host. Delete removes
 * the host's entry from the saved SMB or FTP settings, renumbers the rest, saves the settings and
 * then calls the supplied handler. Controls are built once per cell in Initialize, and the
 * constructor then picks the layout.
 */
using ExplorerDx.Controller;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Models.Converter;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using ExplorerDx.Views;
using SharedLibrary.Attribute;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using static ExplorerDx.Models.Common;
using MenuItem = Xamarin.Forms.MenuItem;

namespace ExplorerDx.Controls
{
    public class HostListViewCell : ViewCell
    {
        private BaseImage img = new BaseImage();
        private Label lblTitle = new Label();
        private Label lblUserName = new Label();
        private Label lblSplit = new Label();
        private Label lblIP = new Label();
        private EdCheckBox chkBox = new EdCheckBox();
        private BaseStackLayout layout1;
        private BaseStackLayout layout2;
        private BaseStackLayout layout3;
        private BaseStackLayout layout4;
        /// <summary>
        /// The constructor sets this before anything else. Its IsCheckBoxShowing is read only at
        /// construction, so a later change does not rebuild this cell.
        /// </summary>
        public EDListView parentListView;
        /// <summary>
        /// Guards Initialize so bindings, handlers and context actions are added only once per
        /// cell.
        /// </summary>
        private int initCount = 0;

        [Preserve(Conditional = true)]
        public HostListViewCell(Page myPage, ButtonClick btnClickEvent,EDListView lView)
        {
            try
            {
                parentListView = lView;
                // Initialize must run first because it builds layout1, which both layouts below
                // contain.
                Initialize(myPage, btnClickEvent);

                if (parentListView.IsCheckBoxShowing)
                {
                    // With checkboxes the row is checkbox, icon, then text; without them it is
                    // icon, then text, with the same padding and orientation.
                    layout3 ??= new BaseStackLayout { Padding = 5, Orientation = StackOrientation.Horizontal, Children = { chkBox,img, layout1 } };
                    View = layout3;
                }
                else
                {
                    layout4 ??= new BaseStackLayout { Padding = 5, Orientation = StackOrientation.Horizontal, Children = { img, layout1 } };
                    View = layout4;
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError("HostListViewCell.new:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void Initialize(Page myPage, ButtonClick btnClickEvent)
        {
            if (initCount > 0) return;
            initCount += 1;

            chkBox.IsChecked = false;
            chkBox.VerticalOptions = LayoutOptions.Start;
            // The binding and the CheckedChanged handler both write the checkbox state to
            // IsDeleting.
            chkBox.SetBinding(CheckBox.IsCheckedProperty, "IsDeleting");
            chkBox.CheckedChanged += async delegate (object s, CheckedChangedEventArgs e)
            {
                try
                {
                    // The as cast gives null for a context that is not a HostInfo, and the
                    // resulting exception is caught and logged.
                    if (BindingContext == null) return;
                    (BindingContext as HostInfo).IsDeleting = chkBox.IsChecked;
                    await System.Threading.Tasks.Task.Delay(0);
                    return;
                }
                catch (Exception ex)
                {
                    LogUtility.OutPutError("HostListViewCell.CheckBox.Clicked:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                    return;
                }
            };

            img.WidthRequest = img.HeightRequest = 50;
            // The converter maps the host's Protocol value to an image source.
            img.SetBinding(Xamarin.Forms.Image.SourceProperty, "Protocol", BindingMode.Default, new ImageSourceFromResourceConverter());
            img.Aspect = Aspect.AspectFit;

            lblTitle.FontSize = 16;
            lblTitle.SetBinding(Label.TextProperty, "HostName");
            lblTitle.HorizontalOptions = LayoutOptions.StartAndExpand;

            lblUserName.FontSize = 14;
            lblUserName.SetBinding(Label.TextProperty, "UserName");
            lblUserName.HorizontalOptions = LayoutOptions.Start;

            lblSplit.FontSize = 14;
            lblSplit.Text = "\\";
            lblSplit.HorizontalOptions = LayoutOptions.Start;

            lblIP.FontSize = 14;
            lblIP.SetBinding(Label.TextProperty, "IP");
            lblIP.HorizontalOptions = LayoutOptions.Start;

            MenuItem actionEdit = new MenuItem { Text = AppResources.Edit};
            actionEdit.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            actionEdit.Clicked += async delegate (object s, EventArgs e)
            {
                try
                {
                    //repotePageの作成
                    NavigationController.PushAsync(new Views.HostPage((HostInfo)BindingContext));
                    // Only exceptions raised while building HostPage reach this catch, because
                    // PushAsync is async void and logs its own failures.
                    return;
                }
                catch (Exception ex)
                {
                    await myPage.DisplayAlert(actionEdit.Text, AppResources.CouldNotChangeFileName + Environment.NewLine + ex.Message, AppResources.OK);
                    LogUtility.OutPutError(ex);
                    return;
                }
            };
            ContextActions.Add(actionEdit);

            MenuItem actionDelete = new MenuItem { Text = AppResources.Delete, IsDestructive = true };
            actionDelete.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            actionDelete.Clicked += async delegate (object s, EventArgs e)
            {
                try
                {
                    // The bound host is read before the confirmation is shown, so the host that is
                    // deleted is the one the user confirmed.
                    HostInfo hi = (HostInfo)BindingContext;
                    // Nothing changes unless the user confirms, and the prompt names the host from
                    // the title label.
                    if (await myPage.DisplayAlert(AppResources.RunDelete, AppResources.AskDeleteMassage + Environment.NewLine + AppResources.HostName + ":" + lblTitle.Text, AppResources.OK, AppResources.Cancel))
                    {
                        // SMB hosts are stored in LanSettings and every other protocol in
                        // FtpSettings. Each entry is a comma-separated string whose first field is
                        // the host ID.
                        if (hi.Protocol == HostInfo.Protocols.SMB)
                        {
                            for (int i = 0; i <= App.Settings.LanSettings.Length - 1; i++)
                            {
                                if (App.Settings.LanSettings[i] != null)
                                {
                                    // Only the first entry with a matching ID is removed. The
                                    // break after rebuilding ends the scan, because the array has
                                    // been replaced.
                                    if (hi.ID.ToString() == App.Settings.LanSettings[i].Split(',')[0])
                                    {
                                        List<string> temp = new List<string>(App.Settings.LanSettings);
                                        // RemoveAll drops every null slot, so the renumbering
                                        // loop below sees only saved entries.
                                        temp.RemoveAll(x => x == null);
                                        // List.Remove drops only the first string equal to the
                                        // matched entry.
                                        temp.Remove(App.Settings.LanSettings[i]);
                                        App.Settings.LanSettings = temp.ToArray();

                                        // ハードディスク情報作りなおし
                                        for (int j = 0; j <= App.Settings.LanSettings.Length - 1; j++)
                                        {
                                            // Each remaining entry is parsed back into a HostInfo
                                            // with its new 1-based position and written back as a
                                            // string. Example: entries for IDs 1, 2 and 3 with 2
                                            // deleted leave two entries, rebuilt with positions 1
                                            // and 2.
                                            HostInfo h = Common.GetRestoreHostInfo(App.Settings.LanSettings[j].Split(','), j + 1, HostInfo.Protocols.SMB);
                                            App.Settings.LanSettings[j] = h.ToString();
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i <= App.Settings.FtpSettings.Length - 1; i++)
                            {
                                if (App.Settings.FtpSettings[i] != null)
                                {
                                    if (hi.ID.ToString() == App.Settings.FtpSettings[i].Split(',')[0])
                                    {
                                        List<string> temp = new List<string>(App.Settings.FtpSettings);
                                        temp.RemoveAll(x => x == null);
                                        temp.Remove(App.Settings.FtpSettings[i]);
                                        App.Settings.FtpSettings = temp.ToArray();

                                        // ハードディスク情報作りなおし
                                        for (int j = 0; j <= App.Settings.FtpSettings.Length - 1; j++)
                                        {
                                            HostInfo h = Common.GetRestoreHostInfo(App.Settings.FtpSettings[j].Split(','), j + 1, HostInfo.Protocols.FTP);
                                            App.Settings.FtpSettings[j] = h.ToString();
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        // Settings are saved even when no entry matched, and the supplied handler
                        // is then called with this menu item's sender and arguments.
                        DependencyService.Get<ISettingService>().Save(App.Settings);

                        btnClickEvent(s, e);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure shows the UnDeletable alert with the exception message and is
                    // logged.
                    await myPage.DisplayAlert(AppResources.RunDelete, AppResources.UnDeletable + Environment.NewLine + ex.Message, AppResources.OK);
                    LogUtility.OutPutError(ex);
                }
            };
            ContextActions.Add(actionDelete);


            // Built once, and the constructor places layout1 into either layout3 or layout4.
            layout2 ??= new BaseStackLayout { HorizontalOptions = LayoutOptions.Start, Orientation = StackOrientation.Horizontal, Children = {  lblIP, lblSplit,lblUserName } };
            layout1 ??= new BaseStackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical, Children = { lblTitle, layout2 } };
        }

        protected override void OnBindingContextChanged()
        {
            try
            {
                base.OnBindingContextChanged();
                if (BindingContext == null) return;
                HostInfo lv = (HostInfo)BindingContext;
                // Height is negative before layout, so only a measured height is copied to the
                // cell.
                if (View.Height >= 0) Height = View.Height;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError("HostListViewCell.OnBindingContextChanged:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
    }
}
