/*
 * Page built from compiled XAML that refreshes its ad banner whenever it appears and resets the
 * stored ad-display settings when asked, writing them back through the platform settings service.
 */
using ExplorerDx.Controls;
using ExplorerDx.Models;
using ExplorerDx.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ExplorerDx.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestPage : BaseContentPage

    {
        public TestPage() : base(false)
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs after the base page's appearing logic and again on every appearance, not just
            // the first.
            Common.SetAdBanner(bannerView);
        }

        private void OnTestClick(object sender, System.EventArgs e)
        {

        }

        private void OnConfirmPermissionClick(object sender, System.EventArgs e)
        {

        }

        private void OnInBillingV3_1_Click(object sender, System.EventArgs e)
        {
        }

        private void OnInBillingV3_2_Click(object sender, System.EventArgs e)
        {
            
        }

        private void OnClearShowAdDate(object sender, System.EventArgs e)
        {
            App.Settings.ExecCount = 2;
            App.Settings.LastShowAdTime = new System.DateTime(1901, 1, 1);
            // The two changes above live only in App.Settings in memory until this save persists
            // them.
            DependencyService.Get<ISettingService>().Save(App.Settings);
        }
    }
}
