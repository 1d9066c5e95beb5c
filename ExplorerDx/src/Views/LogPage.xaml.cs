/*
 * Shows the application's log file in a scrolling label, with a hidden banner area below it. The
 * constructor builds the layout once. Each time the page appears, the log file is read again
 * through the file service from DependencyService, the label text is replaced, and the banner area
 * is passed to Common.SetAdBanner. Errors are written to LogUtility instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using ExplorerDx.Controls;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ExplorerDx.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LogPage : BaseContentPage
    {

        /// <summary>
        /// Null until SetLayout creates it, and then passed to Common.SetAdBanner on every
        /// appearance.
        /// </summary>
        BaseStackLayout _BannerView = null;
        /// <summary>
        /// The one label that shows the log; its whole Text is replaced on each appearance.
        /// </summary>
        Label _label = new Label();
        public LogPage() : base(false)
        {
            InitializeComponent();
            Title = "Log Viewer";
            SetLayout();

        }

        void SetLayout()
        {
            try
            {
                int margin = 10;
                // On Android the top and side margins are 5 instead of 10; the bottom margin is 5
                // on every platform.
                if (Device.RuntimePlatform == "Android")
                {
                    margin = 5;
                }
                _label.VerticalOptions = LayoutOptions.StartAndExpand;
                _label.HorizontalOptions = LayoutOptions.FillAndExpand;
                _label.HorizontalTextAlignment = TextAlignment.Start;

                BaseStackLayout v = new BaseStackLayout()
                {
                    Orientation = StackOrientation.Vertical
                };
                v.Children.Add(_label);

                ScrollView view = new ScrollView()
                {
                    Orientation = ScrollOrientation.Vertical,
                    Padding = new Thickness(0, 0),
                    Margin = new Thickness(margin, margin, margin, 5),
                    Content = v
                };

                BaseStackLayout viewLayout = new BaseStackLayout()
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                };
                viewLayout.Children.Add(view);

                // Starts hidden and is added after the scroll area, so it sits below the log.
                _BannerView = new BaseStackLayout()
                {
                    IsVisible = false,
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.End
                };

                var sl = new BaseStackLayout()
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };
                sl.Children.Add(viewLayout);
                sl.Children.Add(_BannerView);

                Content = sl;
            }
            catch (Exception ex)
            {
                // If building the layout fails, the error is logged and the page's Content is not
                // set.
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// Returns the log lines joined with the platform newline, or a placeholder, or an empty
        /// string if reading throws.
        /// </summary>
        string GetOpenLog()
        {
            try
            {
                string logPath = LogUtility.LogFilePath;
                string val = string.Empty;
                if (DependencyService.Get<IFileService>().Exists(logPath))
                {
                    string[] texts = DependencyService.Get<IFileService>().ReadAllLines(logPath);
                    val = string.Join(Environment.NewLine, texts);

                    // Joining five empty strings gives four newlines, which pad the end of the
                    // text. An existing but empty file therefore yields four newlines, not the
                    // placeholder.
                    val += string.Join(Environment.NewLine, new string[] { "", "", "", "", "" });
                }
                // Because of that padding, this placeholder is shown only when the file does not
                // exist.
                if (string.IsNullOrEmpty(val))
                {
                    val = "Log does not exist.";
                }

                return val;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return string.Empty;
            }
        }

        void SetLog()
        {
            // The worker thread only queues work back onto the main thread, so the file is read on
            // the UI thread. SetLog returns without waiting for it.
            Task.Run(() =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    _label.Text = GetOpenLog();
                });

            }).ConfigureAwait(false);


        }



        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetLog();
            // This runs right after SetLog queues the read, usually before the label text is set.
            Common.SetAdBanner(_BannerView);
        }

    }
}
