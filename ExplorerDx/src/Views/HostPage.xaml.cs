/*
 * Lets the user edit one SMB or FTP host entry, save it into the app's settings, or connect to it.
 * Both constructors set _hostInfo and then call Initialize, which must run after
 * InitializeComponent because it reads named controls. Initialize binds the entry, shows FTP-only
 * rows, and attaches unfocus handlers that fill the IP from the host name or the host name from
 * the IP. Save and connect first run IsValidate, which collects messages in lblError through
 * ConnectErrorString. Each handler's finally block shows lblError whenever it holds text.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ExplorerDx.ViewModels;
using ExplorerDx.Library.Utility;
using ExplorerDx.Controls;
using System.Globalization;
using SharedLibrary.Utility;
using ExplorerDx.Resources;
using ExplorerDx.Models;

namespace ExplorerDx.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HostPage : BaseContentPage
    {
        #region Member
        /// <summary>
        /// The entry being edited. It is also the page's binding context, and its ID and Protocol
        /// decide where it is saved and which list page opens.
        /// </summary>
        HostInfo _hostInfo;
        #endregion

        #region Event
        /// <summary>
        /// Builds a blank entry with ID 1 for the given protocol, so saving it writes the first
        /// slot of that protocol's settings array.
        /// </summary>
        public HostPage(HostInfo.Protocols protocols)
            : base(false)
        {
            InitializeComponent();

            //Template
            _hostInfo = new HostInfo(1, protocols, "", "", "", "");

            Initialize();
        }

        public HostPage(HostInfo hostInfo)
            : base(false)
        {
            InitializeComponent();

            _hostInfo = hostInfo;

            Initialize();
        }
        #endregion        
        
        #region Implement
        void Initialize()
        {
            this.Title = AppResources.HostPageTitle;

            try
            {
                // A null entry falls back to a blank SMB entry, so the code below never sees null.
                if (_hostInfo == null)
                {
                    _hostInfo = new HostInfo(1, HostInfo.Protocols.SMB, "", "", "", "");
                }

                this.BindingContext = _hostInfo;

                // Calls the toggle handler directly, with null arguments it never reads, so the
                // credential rows match the guest switch's starting state.
                this.OnGeustToggled(null, null);

                if (_hostInfo.Protocol == HostInfo.Protocols.FTP)
                {
                    // line5 is also set by the guest handler above. For FTP it is forced visible
                    // here even when guest mode is on.
                    line5.IsVisible = true;
                    line6.IsVisible = true;
                    line7.IsVisible = true;

                    lblPassiveMode.IsVisible = true;
                    swPassiveMode.IsVisible = true;

                    lblEnableSsl.IsVisible = true;
                    swEnableSsl.IsVisible = true;

                    lblPort.IsVisible = true;
                    txtPort.IsVisible = true;

                    txtPort.HorizontalTextAlignment = TextAlignment.End;
                }

                // These handlers are attached once per page instance, in Initialize rather than in
                // XAML.
                txtHostName.Unfocused += OnHostNameUnFocused;
                txtIP.Unfocused += OnIpUnFocused;
            }
            catch (Exception ex)
            {
                // Any setup failure is only shown and logged; the page still opens.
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

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, not only the first, so the banner is set each time the
            // page comes back into view.
            Common.SetAdBanner(this.bannerView);
        }
        #endregion

        #region ButtonEvent
        /// <summary>
        /// Clears lblError, appends one message per failed check, and returns true only if no
        /// message was added. An exception returns false after showing its message.
        /// </summary>
        bool IsValidate()
        {
            try
            {
                lblError.Text = string.Empty;

                if (string.IsNullOrEmpty(txtHostName.Text))
                {
                    this.ConnectErrorString(AppResources.ValidateHostName);
                }

                // The format check only requires a dot and a dot count of exactly three from
                // TextUtility.CountOf; it does not check the parts between the dots.
                if (string.IsNullOrEmpty(txtIP.Text))
                {
                    this.ConnectErrorString(AppResources.ValidateIpAddress);
                }
                else if (!txtIP.Text.Contains(".") || TextUtility.CountOf(txtIP.Text, ".") != 3)
                {
                    this.ConnectErrorString(AppResources.ValidateIpAddressFormat);
                }

                // A user name and a password are required only when the guest switch is off.
                if (!swGuest.IsToggled)
                {
                    if (string.IsNullOrEmpty(txtUserName.Text))
                    {
                        this.ConnectErrorString(AppResources.ValidateUserName);
                    }

                    if (string.IsNullOrEmpty(txtPassword.Text))
                    {
                        this.ConnectErrorString(AppResources.ValidatePassword);
                    }
                }

                if (string.IsNullOrEmpty(txtPort.Text))
                {
                    this.ConnectErrorString(AppResources.ValidatePort);
                }
                else
                {
                    int port = 0;
                    // Accepts whole numbers from 1 to 32767. For example, "21" passes, while "0",
                    // "40000" and "abc" fail.
                    if (!int.TryParse(txtPort.Text, NumberStyles.Integer, null, out port) || port == 0 || port > 32767)
                    {
                        this.ConnectErrorString(AppResources.ValidatePortFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;

                LogUtility.OutPutError(ex);

                return false;
            }
            finally
            {
                if (!string.IsNullOrEmpty(lblError.Text))
                {
                    lblError.IsVisible = true;
                }
            }

            // The result comes from the label text, so every check above runs and all messages are
            // shown together.
            if (string.IsNullOrEmpty(lblError.Text))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prefixes each message with "*" and puts a newline before it when text is already
        /// present. Two errors give "*A", a newline, then "*B".
        /// </summary>
        void ConnectErrorString(string err)
        {
            if (!string.IsNullOrEmpty(lblError.Text))
            {
                lblError.Text += Environment.NewLine;
            }

            lblError.Text += "*" + err;
        }

        void OnHostNameUnFocused(object sender, EventArgs e)
        {
            // Fills the IP only when it is empty, so an address the user typed is never
            // overwritten.
            if (!string.IsNullOrEmpty(txtHostName.Text) && 
                string.IsNullOrEmpty(txtIP.Text))
            {
                String[] addresss = Common.NetworkService.GetIpAddress(txtHostName.Text);

                // Only the first resolved address is used. A null or empty result leaves the field
                // unchanged.
                if (addresss != null && addresss.Length >= 1)
                {
                    txtIP.Text = addresss[0];
                }
            }
        }

        void OnIpUnFocused(object sender, EventArgs e)
        {
            // The reverse lookup likewise runs only while the host name is empty.
            if (!string.IsNullOrEmpty(txtIP.Text) &&
                string.IsNullOrEmpty(txtHostName.Text))
            {
                String hostname = Common.NetworkService.GetHostName(txtIP.Text);

                if (!string.IsNullOrEmpty(hostname))
                {
                    txtHostName.Text = hostname;
                }
            }
        }

        /// <summary>
        /// Guest mode hides the user name and password rows and their separator lines; turning it
        /// off shows them again.
        /// </summary>
        void OnGeustToggled(object sender, EventArgs e)
        {
            if (swGuest.IsToggled)
            {
                lblUserName.IsVisible = false;
                txtUserName.IsVisible = false;
                lblPassword.IsVisible = false;
                txtPassword.IsVisible = false;
                line4.IsVisible = false;
                line5.IsVisible = false;
            }
            else
            {
                lblUserName.IsVisible = true;
                txtUserName.IsVisible = true;
                lblPassword.IsVisible = true;
                txtPassword.IsVisible = true;
                line4.IsVisible = true;
                line5.IsVisible = true;
            }
        }

        async void OnSaveClick(object sender, EventArgs e)
        {
            if (!this.IsValidate()) { return; }

            try
            {
                ((Button)sender).IsEnabled = false;

                // The ID is a 1-based slot number, so entry N is stored at index N-1.
                int hostNum = _hostInfo.ID;

                String[] settings = null;
                // Starts from the LAN array and switches to the FTP array only for FTP entries.
                String[] settingsArray = App.Settings.LanSettings;

                if (_hostInfo.Protocol == HostInfo.Protocols.FTP)
                {
                    settingsArray = App.Settings.FtpSettings;
                }

                settings = settingsArray;

                // With no saved entries, the result is a one-element array whatever the ID is.
                if (settingsArray == null || settingsArray.Length == 0)
                {
                    settings = new string[] { _hostInfo.ToString() };
                }
                else
                {
                    // Grows the array when the slot is past its end. Example: length 2 and ID 4
                    // resize it to 4 and write index 3, which leaves index 2 null. Array.Resize
                    // makes a new array, so settings must be pointed at it.
                    if (settingsArray.Length + 1 <= hostNum)
                    {
                        Array.Resize(ref settingsArray, hostNum);
                        settingsArray[hostNum - 1] = _hostInfo.ToString();

                        settings = settingsArray;
                    }
                    else
                    {
                        // Otherwise the existing array is overwritten in place at the entry's
                        // slot.
                        settings[hostNum - 1] = _hostInfo.ToString();
                    }
                }

                // Writes the array back. SMB goes to LanSettings and any other protocol goes to
                // FtpSettings, which matches how it was read above.
                if (_hostInfo.Protocol == HostInfo.Protocols.SMB)
                {
                    App.Settings.LanSettings = settings;
                }
                else
                {
                    App.Settings.FtpSettings = settings;
                }

                // Saves the whole settings object through the platform's ISettingService before
                // the confirmation alert.
                DependencyService.Get<Services.ISettingService>().Save(App.Settings);

                await DisplayAlert(AppResources.SettingPageAlertTitle1, AppResources.SettingPageAlertMessage1, AppResources.OK);
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;

                LogUtility.OutPutError("HostPage.OnSaveClick:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                if (!string.IsNullOrEmpty(lblError.Text))
                {
                    lblError.IsVisible = true;
                }

                ((Button)sender).IsEnabled = true;
            }
        }

        /// <summary>
        /// Checks the free-mode host limit, then opens the list page that matches the protocol.
        /// </summary>
        async void OnConnectClick(object sender, EventArgs e)
        {
            if (!this.IsValidate()) { return; }

            try
            {
                ((Button)sender).IsEnabled = false;
                
                // Example: with AllowHostCount 3, an entry with ID 4 only shows the limit alert
                // and opens no page.
                if (Common.GetFreeMode() &&
                    _hostInfo.ID > Common.AllowHostCount)
                {
                    await DisplayAlert(AppResources.HostListPageLimitTitle, string.Format(AppResources.HostListPageLimitMessage, Common.AllowHostCount), AppResources.OK);
                }
                else
                {
                    // Stores the entry under "hostinfo" in the app properties before navigating.
                    Common.SetAppProperties("hostinfo", _hostInfo);

                    if (_hostInfo.Protocol == HostInfo.Protocols.SMB)
                    {
                        this.MovePage(sender, new LanListPage(_hostInfo));
                    }
                    else if (_hostInfo.Protocol == HostInfo.Protocols.FTP)
                    {
                        this.MovePage(sender, new FtpListPage(_hostInfo));
                    }
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;

                LogUtility.OutPutError("HostPage.OnConnectClick:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                if (!string.IsNullOrEmpty(lblError.Text))
                {
                    lblError.IsVisible = true;
                }

                ((Button)sender).IsEnabled = true;
            }
        }

        /// <summary>
        /// Clears and hides any earlier error, then pushes the page. A push failure is shown in
        /// lblError.
        /// </summary>
        async void MovePage(object sender, Page contentPage)
        {
            try
            {
                ((Button)sender).IsEnabled = false;

                lblError.IsVisible = false;
                lblError.Text = string.Empty;

                await Navigation.PushAsync(contentPage);
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;

                LogUtility.OutPutError("HostPage.MovePage:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                if (!string.IsNullOrEmpty(lblError.Text))
                {
                    lblError.IsVisible = true;
                }

                ((Button)sender).IsEnabled = true;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            try
            {
                // When more than one page is on the stack, pops through the navigation controller
                // and returns true so the default back handling does not also run.
                if (Controller.NavigationController.NavigationStackCount() > 1)
                {
                    Controller.NavigationController.PopAsync();
                    return true;
                }
                else
                {
                    return base.OnBackButtonPressed();
                }
            }
            catch (Exception e)
            {
                // If the check or the pop throws, the error is logged and the default back
                // behaviour is used.
                LogUtility.OutPutError(e);

                return base.OnBackButtonPressed();
            }
        }
        #endregion 
    }
}
