/*
 * Builds a read-only page of application and device details, each shown as a row of caption,
 * separator and value. The constructor builds the whole view tree once through SetLayout, pulling
 * values from platform services obtained through DependencyService and from shared settings in
 * Common. GetModelName and GetSupportedArchitectures format two of the values before they go into
 * labels. A hidden horizontal container is created alongside the info rows and kept in a field, so
 * that OnAppearing can hand it to Common.SetAdBanner each time the page is shown.
 */
using ExplorerDx.Library.Utility;
using ExplorerDx.Models;
using ExplorerDx.Services;
using System;
using System.Text;
using Xamarin.Forms;

namespace ExplorerDx.Views
{
    public partial class VersionPage : ExplorerDx.Controls.BaseContentPage
    {
        /// <summary>
        /// Container at the bottom of the page for the ad banner, created hidden in SetLayout and
        /// passed to Common.SetAdBanner on every appearance; it stays null if SetLayout throws
        /// before assigning it.
        /// </summary>
        private ExplorerDx.Controls.BaseStackLayout _BannerView;

        /// <summary>
        /// The layout is built in the constructor, so every service value is read once when the
        /// page is created and is not refreshed when the page is shown again.
        /// </summary>
        public VersionPage() : base(false)
        {
            InitializeComponent();

            Title = "Version Infomation";

            // SetLayout runs after InitializeComponent and assigns Content itself, so the tree
            // built in code takes the place of any content set by the markup.
            SetLayout();
        }

        private void SetLayout()
        {
            try
            {
                // One fixed width is shared by every caption label, so the separator starts at the
                // same position in each row.
                int LabelWidth = 140;

                // Each row repeats one pattern: a caption at the start with the shared width, a "
                // : " separator that expands from the start, and a value that expands toward the
                // end with its text aligned right, so the values line up along the right edge.
                var verCodeLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "Version Code",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = DependencyService.Get<IAssemblyService>().GetVersionCode().ToString(),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                var verStringLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "Version String",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = DependencyService.Get<IAssemblyService>().GetVersionName(),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                // Unlike the other rows, the compile-mode row shows a literal value rather than
                // one read from a service.
                var compileLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "Compile Mode",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = "Release",
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                var xamarinLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "Xamarin Version",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = DependencyService.Get<IAssemblyService>().GetXamarinVersion(),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                // The OS version, manufacturer and CPU rows query IDeviceService, while the
                // version rows above query IAssemblyService; each row calls DependencyService.Get
                // separately.
                var osVerLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "OS Version",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = DependencyService.Get<IDeviceService>().GetDeviceVersion(),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                var manefacturerLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "Manufacturer",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = DependencyService.Get<IDeviceService>().GetManufacturerName(),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                // The model value comes from GetModelName, which may append Common.ModelNumber to
                // the name reported by the device service.
                var modelLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "Model",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = GetModelName(),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                var cpuLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "CPU",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = DependencyService.Get<IDeviceService>().GetCpuType(),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                // The supported-ABI value can span several lines, one per architecture, because
                // GetSupportedArchitectures joins entries with newlines; it is built here even on
                // platforms where the row is removed later.
                var architecturesLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "Supported ABIS",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = GetSupportedArchitectures(),
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };
                // The culture row reads its name from the shared Common.Culture rather than from a
                // platform service.
                var deviceLabelLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                                {
                    new Label()
                    {
                        Text = "Culture",
                        HorizontalOptions = LayoutOptions.Start,
                        WidthRequest = LabelWidth
                    },
                    new Label()
                    {
                        Text = " : ",
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                    },
                    new Label()
                    {
                        Text = Models.Common.Culture.Name,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        HorizontalTextAlignment = TextAlignment.End
                    }
                }
                };

                // Vertical stack centred on the page; its first child is a label without a caption
                // showing the package name, followed by the rows in display order.
                var mainLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Children =
                                {
                                new Label()
                                {
                                    Text = DependencyService.Get<IAssemblyService>().GetPackageName(),
                                },
                                verCodeLayout,
                                verStringLayout,
                                compileLayout,
                                xamarinLayout,
                                osVerLayout,
                                manefacturerLayout,
                                modelLayout,
                                cpuLayout,
                                architecturesLayout,
                                deviceLabelLayout
                            }
                };

                // The architecture row is dropped after construction on iOS, or when
                // Common.AndroidVersionCode is below 5; for example, a value of 4 removes it and a
                // value of 5 keeps it.
                if (Device.RuntimePlatform == Device.iOS || Models.Common.AndroidVersionCode < 5)
                {
                    mainLayout.Children.Remove(architecturesLayout);
                }

                // Created invisible and with no children; what it holds and when it becomes
                // visible is left to Common.SetAdBanner.
                _BannerView = new ExplorerDx.Controls.BaseStackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.End,
                    IsVisible = false
                };

                // The outer stack fills the page, so the centred info block takes the free space
                // and the banner container follows it at the end.
                var outerLayout = new ExplorerDx.Controls.BaseStackLayout()
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children =
                                {
                                    mainLayout,
                                    _BannerView
                                }
                };

                // Content is assigned only after every row has been built, so a failure anywhere
                // above leaves the page without this tree rather than showing part of it.
                Content = outerLayout;
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the constructor still finishes and the
                // page can be shown, but without content and with _BannerView possibly still null.
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// Runs each time the page appears, so the banner setup is repeated on every visit, after
        /// the base handling.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // show banner Ad
            Common.SetAdBanner(_BannerView);
        }

        /// <summary>
        /// Combines the device model name from IDeviceService with Common.ModelNumber; for model
        /// "A" and number "B" the result is "A B", and with a null or empty number it is just "A".
        /// </summary>
        private string GetModelName()
        {
            var modelNumber = Common.ModelNumber;

            if (string.IsNullOrEmpty(modelNumber))
            {
                return DependencyService.Get<IDeviceService>().GetModelName();
            }
            else
            {
                // The space separator is added only when a number exists, so the other branch
                // returns the model name without a trailing space.
                return DependencyService.Get<IDeviceService>().GetModelName() + " " + modelNumber;
            }
        }

        /// <summary>
        /// Joins the architectures reported by IAssemblyService with Environment.NewLine between
        /// entries and none after the last; an empty sequence gives an empty string.
        /// </summary>
        private string GetSupportedArchitectures()
        {
            var architecturesBuilder = new StringBuilder();
            var prefix = string.Empty;

            foreach (var arccitecture in DependencyService.Get<IAssemblyService>().GetSupportedArchitectures())
            {
                // prefix is empty on the first pass and a newline afterwards, so for "a", "b", "c"
                // the appends are "a", newline plus "b", then newline plus "c".
                architecturesBuilder.Append(prefix + arccitecture);

                prefix = Environment.NewLine;
            }

            return architecturesBuilder.ToString();
        }
    }
}
