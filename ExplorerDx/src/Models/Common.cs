/*
 * Central static hub for the app's shared settings, platform lookups and helper routines. It holds
 * ad and billing identifiers chosen per platform, settings key names, icon and extension tables,
 * and a text encoding list. It also caches services, culture data, OS version codes and the
 * document path, creating each on first read. The purchase flow starts in SetFreeMode. Online it
 * starts a product restore through the in-app service; offline it calls UpdateSettingsForOffline.
 * SavePurchaseState and IsExpiredDate then set App.Settings.IsCancellationOfRestriction, and
 * GetFreeMode, RestrictFunction and SetAdBanner read that flag to decide what a free user gets.
 */
using ExplorerDx.Controller;
using ExplorerDx.Library.Utility;
using ExplorerDx.Models.Payment;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using SharedLibrary.Utility;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Zalsario.AdMob.Forms;

namespace ExplorerDx.Models
{
    public static class Common
    {
        /// <summary>無料版モード</summary>
        static readonly bool IsFreeMode = true;
        /// <summary>有料版でサインアップするホスト数</summary>
        public static int AllowHostCount = 3;

        /// <summary>広告バナーの高さ</summary>
        public const int AdBannerHeight = 50;

        #region 課金用

        /// <summary>AdMob Key for iOS</summary>
        public const string AdmobInterstitialIdForiOS = "YOUR_ADMOB_INTERSTITIAL_ID_IOS";
        /// <summary>AdMob Key for Android</summary>
        public const string AdmobInterstitialIdForAndroid = "YOUR_ADMOB_INTERSTITIAL_ID_ANDROID";
        /// <summary>Flurry Key for iOS</summary>
        public const string FlurryInterstitialIdForiOS = "YOUR_FLURRY_INTERSTITIAL_ID_IOS";
        /// <summary>Flurry Key for Android</summary>
        public const string FlurryInterstitialIdForAndroid = "YOUR_FLURRY_INTERSTITIAL_ID_ANDROID";

        /// <summary>Google Playの課金プロダクトID</summary>
        public const string GooglePlayProductId1 = "explorerdx_paid_version";
        /// <summary>月単位</summary>
        public const int SubscriptionExpireMonth = 12;

        /// <summary>
        /// Product type string handed to the in-app service in SetFreeMode, both when it is
        /// initialized and when products are restored. It holds the same value as
        /// ItemTypeSubscription.
        /// </summary>
        public static string ItemType = "subs";
        const string ItemTypeProduct = "inapp";
        const string ItemTypeSubscription = "subs";

        public const string iTunesConnectSharedSecret = "YOUR_ITUNES_CONNECT_SHARED_SECRET";

        #endregion

        public static string AdmobBunnerId
        {
            get
            {
                // Any platform other than iOS gets the Android banner id.
                if (Xamarin.Forms.Device.RuntimePlatform == "iOS") return "YOUR_ADMOB_BANNER_ID_IOS";
                else return "YOUR_ADMOB_BANNER_ID_ANDROID";
            }
        }
        /// <summary>
        /// Returns 0 on Android, on iOS and on any other platform, so the platform checks do not
        /// change the result.
        /// </summary>
        public static int BravarenSpotId
        {
            get
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "Android") return 0;
                else if (Xamarin.Forms.Device.RuntimePlatform == "iOS") return 0;
                return 0;
            }
        }
        public static string BravarenApiKey
        {
            get
            {
                // BravarenApiKey, FlurryAdUnitName and AdMaxAdCode all use this pattern: a value
                // for Android, a value for iOS, and an empty string for any other platform.
                if (Xamarin.Forms.Device.RuntimePlatform == "Android") return "YOUR_BRAVAREN_API_KEY_ANDROID";
                else if (Xamarin.Forms.Device.RuntimePlatform == "iOS") return "YOUR_BRAVAREN_API_KEY_IOS";
                return string.Empty;
            }
        }
        public static string FlurryAdUnitName
        {
            get
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "Android") return "YOUR_FLURRY_BANNER_ID_ANDROID";
                else if (Xamarin.Forms.Device.RuntimePlatform == "iOS") return "YOUR_FLURRY_BANNER_ID_IOS";
                return string.Empty;
            }
        }
        public static string AdMaxAdCode
        {
            get
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "Android") return "YOUR_ADMAX_AD_CODE_ANDROID";
                else if (Xamarin.Forms.Device.RuntimePlatform == "iOS") return "YOUR_ADMAX_AD_CODE_IOS";
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs on a thread-pool task that is started and not awaited, so the caller returns before
        /// the settings are checked or saved.
        /// </summary>
        public static void RestrictFunction(bool forceSave = true)
        {
            Task.Run(() =>
            {
                // Only free mode is limited. Scan date stamping and the scan ignore time are reset
                // to off and 0, and the settings are saved only when one of them really changed.
                // This avoids a write on every call.
                if (GetFreeMode())
                {
                    var isUpdated = false;

                    if (App.Settings.AddScanDate)
                    {
                        App.Settings.AddScanDate = false;
                        isUpdated = true;
                    }
                    if (App.Settings.IgnoreTimeOnScan != 0)
                    {
                        App.Settings.IgnoreTimeOnScan = 0;
                        isUpdated = true;
                    }
                    if (isUpdated) DependencyService.Get<ISettingService>().Save(App.Settings);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Backing field for DbUtil. It stays null until the first read creates the single shared
        /// DbUtility instance.
        /// </summary>
        static DbUtility _dbUtil = null;
        public static DbUtility DbUtil
        {
            get
            {
                if (_dbUtil == null) _dbUtil = new DbUtility();
                return _dbUtil;
            }
        }
        #region データベースファイル
        public static string DatabaseName = "ExplorerDx.db";
        #endregion

        /// <summary>
        /// Writes through the Properties indexer, which adds a new key or replaces an existing one.
        /// Any exception is logged and not rethrown.
        /// </summary>
        public static void SetAppProperties(string key, object value)
        {
            try
            {
                App.Current.Properties[key] = value;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }
        public static object GetAppProperties(string key)
        {
            try
            {
                // Reading a key that is not present makes the dictionary indexer throw. That
                // exception is logged and null is returned, so callers cannot tell a missing key
                // from one stored with a null value.
                return App.Current.Properties[key];
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return null;
            }
        }

        /// <summary>
        /// Matches URL_FOLDER_SELECT anywhere in the URL, not only at its end. A null url throws.
        /// </summary>
        public static bool IsFolderSelectMode(string url)
        {
            if (url.Contains(URL_FOLDER_SELECT)) return true;
            return false;
        }

        public const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";

        #region Settingsのキー定義
        /// <summary>
        /// Names used as setting keys. Each constant's value is the same text as its name.
        /// </summary>
        public const string Settings = "Settings";
        public const string FtpSettings = "FtpSettings";
        public const string LanSettings = "LanSettings";
        public const string SaveQrCsvFileName = "SaveQrCsvFileName";
        public const string SaveQrPngFileName = "SaveQrPngFileName";
        public const string ShowFolderSize = "ShowFolderSize";
        public const string CancellationOfRestriction = "CancellationOfRestriction";
        public const string SubScriptionExpireDate = "SubScriptionExpireDate";
        public const string ShowLastOpenedFolder = "ShowLastOpenedFolder";
        public const string LastOpenedFolderPath = "LastOpenedFolderPath";
        public const string OutputLog = "OutputLog";
        public const string ExecCount = "ExecCount";
        public const string LastShowAdTime = "LastShowAdTime";
        public const string EncodeString = "EncodeString";
        public const string HideConfirmDialog = "HideConfirmDialog";
        public const string AddScanDate = "AddScanDate";
        public const string CsvSeparator = "CsvSeparator";
        public const string VibrateOnScan = "VibrateOnScan";
        public const string PlaySoundOnScan = "PlaySoundOnScan";
        public const string IntervalOnScan = "IntervalOnScan";
        public const string IgnoreTimeOnScan = "IgnoreTimeOnScan";
        #endregion

        public const string QrPngFileName = "QrImageFile";
        /// <summary>
        /// Query suffix that IsFolderSelectMode looks for in a URL to tell the folder selection
        /// mode apart.
        /// </summary>
        public const string URL_FOLDER_SELECT = "?isfolder=true";

        #region  Icon　定義
        public const string IconExt = ".ico";

        /// <summary>フォルダアイコンパス</summary>
        public const string FolderIconPath = "ExplorerDx.Resources.Images.FolderIcon.png";
        /// <summary>ファイルアイコンパス</summary>
        public static string FileIconPath = "ExplorerDx.Resources.Images.FileIcon.normaltxt.ico";
        /// <summary>メニューアイコンのフォント (iOS)</summary>
        public const string IconFontFamily = "FontAwesome";
        /// <summary>メニューアイコンのフォントファイル (Android)</summary>
        public const string IconImagePath = "fontawesome-webfont.ttf#FontAwesome";
        #endregion

        #region サポートファイル拡張子
        /// <summary>
        /// Extensions that have a matching icon, listed without the leading dot. "normaltxt" is the
        /// icon name used for FileIconPath.
        /// </summary>
        public static string[] Extensions = new string[] {"7zip",
                                                          "accdb",
                                                          "aspx",
                                                          "bmp",
                                                          "c",
                                                          "cgi",
                                                          "ch",
                                                          "cpp",
                                                          "cs",
                                                          "csproj",
                                                          "css",
                                                          "csv",
                                                          "dat",
                                                          "doc",
                                                          "docx",
                                                          "gif",
                                                          "html",
                                                          "java",
                                                          "jpg",
                                                          "js",
                                                          "jsharp",
                                                          "jsp",
                                                          "jsproj",
                                                          "lzh",
                                                          "mdb",
                                                          "mid",
                                                          "mp3",
                                                          "normaltxt",
                                                          "ogg",
                                                          "pdb",
                                                          "pdf",
                                                          "php",
                                                          "pl",
                                                          "png",
                                                          "ppt",
                                                          "pptx",
                                                          "py",
                                                          "q",
                                                          "rb",
                                                          "rss",
                                                          "sln",
                                                          "txt",
                                                          "vb",
                                                          "vbproj",
                                                          "vbs",
                                                          "vsd",
                                                          "wav",
                                                          "xls",
                                                          "xlsx",
                                                          "xml",
                                                          "xsl",
                                                          "zip"};
        #endregion

        /// <summary>接続先のファイルシステム</summary>
        public enum FileSystemType : int
        {
            /// <summary>
            /// Numbering starts at 1, so SMB is 2, FTP 3, Azure 4 and Aamzon 5. The value 0 matches
            /// no member.
            /// </summary>
            Local = 1,
            SMB,
            FTP,
            Azure,
            Aamzon,
        }

        #region ローカルファイルアイコン
        /// <summary>ファイルアイコン</summary>
        public static ImageSource FileIconSource = ImageSource.FromResource(FileIconPath, (Assembly)null);
        /// <summary>フォルダアイコン</summary>
        public static ImageSource FolderIconSource = ImageSource.FromResource(FolderIconPath, (Assembly)null);
        #endregion

        #region サービス
        /// <summary>
        /// These fields are filled once, when the class is first used. A platform service that is
        /// registered after that point is not picked up here.
        /// </summary>
        public static IDirectoryService DirectoryService = DependencyService.Get<IDirectoryService>();
        public static IFileService FileService = DependencyService.Get<IFileService>();
        public static IMailService MailService = DependencyService.Get<IMailService>();
        public static INetworkService NetworkService = DependencyService.Get<INetworkService>();
        public static IDnsService DnsService = DependencyService.Get<IDnsService>();
        #endregion


        #region 地域情報

        static CultureInfo _culture = null;
        static string _currentCultureName = string.Empty;
        static string _dateformat = string.Empty;

        public static CultureInfo Culture
        {
            // The culture comes from the platform localize service on first read and is cached
            // until CultureReset clears it.
            get { if (_culture == null) _culture = DependencyService.Get<ILocalizeService>().GetCurrentCultureInfo(); return _culture; }
        }

        /// <summary>
        /// Clears the cached culture and culture name so that the next call to Culture or IsJaJp
        /// reads them again. The format cached by DateFormat is kept.
        /// </summary>
        public static void CultureReset()
        {
            _currentCultureName = string.Empty;
            _culture = null;
        }

        public static string DateFormat()
        {
            if (string.IsNullOrEmpty(_dateformat))
            {
                // The short date pattern of the current culture is widened to two-digit month and
                // day. For example, "M/d/yyyy" contains no "MM", so it becomes "MM/d/yyyy", and
                // then "MM/dd/yyyy" after the day step.
                _dateformat = Culture.DateTimeFormat.ShortDatePattern;
                // The Contains check stops a pattern that already has "MM" from being doubled to
                // "MMMM".
                if (!_dateformat.Contains("MM")) _dateformat = _dateformat.Replace("M", "MM");
                if (!_dateformat.Contains("dd")) _dateformat = _dateformat.Replace("d", "dd");
            }
            return _dateformat;
        }

        /// <summary>
        /// Caches the culture name on the first call and then compares its first two letters,
        /// ignoring case, with "ja". For example, "ja-JP" gives true and "en-US" gives false.
        /// </summary>
        public static bool IsJaJp()
        {
            if (string.IsNullOrEmpty(_currentCultureName))
            {
                _currentCultureName = Culture.Name;
            }
            if (_currentCultureName.Substring(0, 2).ToLower() == "ja")
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// This is async void, so callers cannot await it or catch its errors. Both levels of
        /// try/catch log failures so that nothing escapes.
        /// </summary>
        public static async void UpdateFolderSize(ObservableCollection<FileInfo> fList, CancellationToken token)
        {
            try
            {
                await Task.Run(() =>
                {
                    try
                    {
                        // Only folder entries are measured, and one at a time. File entries and
                        // null entries are skipped.
                        if (fList == null) return;
                        for (int i = 0; i <= fList.Count - 1; i++)
                        {
                            if (fList[i] == null) continue;
                            if (!fList[i].IsFile)
                            {
                                FileInfo item = fList[i];
                                try
                                {
                                    var dirInfo = DirectoryService.GetDirectoryInfo(item.Path);
                                    // Size is read through the directory service and stored as a
                                    // decimal in the entry's FileSize.
                                    var size = (decimal)DirectoryService.GetSize(dirInfo);
                                    item.FileSize = size;
                                }
                                catch (Exception ex)
                                {
                                    // A failed size lookup stores -2 in FileSize instead of a real
                                    // size, so the row is not left with a stale value.
                                    item.FileSize = -2;
                                    LogUtility.OutPutError(ex.Message + Environment.NewLine + ex.StackTrace);
                                }
                                // After cancellation the size just computed has already been
                                // stored on the item, but its refresh notification is not posted.
                                if (token.IsCancellationRequested) break;

                                // Assigning the item back into the collection raises a replace
                                // notification, so bound views refresh the row. This is posted to
                                // the main thread.
                                var index = i;
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    // By the time this runs on the main thread the list may have
                                    // changed. The index is checked against the current count, and
                                    // the same item must still be in that slot, before it is
                                    // written back.
                                    if (index < fList.Count && fList[index] == item) fList[index] = item;
                                });
                            }
                            // This second check also stops the loop on cancellation while it is
                            // passing over file entries.
                            if (token.IsCancellationRequested) break;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogUtility.OutPutError(ex);
                    }
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// Counter that EnableSearchButton uses to detect whether another search has started.
        /// </summary>
        public static int SearchCount = 0;

        /// <summary>
        /// Wraps to 1 at int.MaxValue, which prevents overflow. Because of this, a later value
        /// always differs from the one an earlier search captured.
        /// </summary>
        public static void SearchCountUp()
        {
            if (SearchCount == int.MaxValue)
                SearchCount = 1;
            else
                SearchCount += 1;
        }
        /// <summary>
        /// Re-enables the search button 5 seconds after a search, but only if no other search
        /// started in the meantime. The delay blocks a thread-pool thread, not the UI.
        /// </summary>
        public static async void EnableSearchButton(Button btnSearch)
        {
            await Task.Run(() =>
            {
                var sc = SearchCount;
                Task.Delay(5 * 1000).Wait();
                // If SearchCountUp ran during the wait, the counter no longer matches. In that
                // case the newer search's own call is left to enable the button.
                if (sc == SearchCount)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        btnSearch.IsEnabled = true;
                    });
                }
            }).ConfigureAwait(false);
        }
        /// <summary>iOSのバージョンがなんとか</summary>
        public static bool IsSupportOsVersion
        {
            // Returns false when the OS version code is above the highest supported value: 16 on
            // iOS, 13 on Android. On other platforms AndroidVersionCode stays 0, so the result is
            // true.
            get
            {
                if (Device.RuntimePlatform == "iOS")
                {
                    if (IosVersionCode > MaximumVersionCodeOfiOS) return false;
                }
                else
                {
                    if (AndroidVersionCode > MaximumVersionCodeOfAndroid) return false;
                }

                return true;
            }
        }
        public static int GetOsVersion
        {
            get
            {
                // Gives the iOS code on iOS and the Android code everywhere else, which is 0 on
                // platforms other than iOS and Android.
                if (Device.RuntimePlatform == "iOS") return Common.IosVersionCode;
                return AndroidVersionCode;
            }
        }

        /// <summary>
        /// Upper limits used by IsSupportOsVersion. The Android limit is on the mapped scale
        /// produced by AndroidVersionCode.
        /// </summary>
        const int MaximumVersionCodeOfAndroid = 13;
        const int MaximumVersionCodeOfiOS = 16;

        static int _iOSVersionCode = 0;
        static int _androidVersionCode = 0;

        public static int IosVersionCode
        {
            get
            {
                // Asks the device service only while the cache is 0. If the service itself returns
                // 0, the query is repeated on each read.
                if (_iOSVersionCode == 0 && Device.RuntimePlatform == "iOS")
                {
                    _iOSVersionCode = DependencyService.Get<IDeviceService>().GetOsVersion();
                }

                return _iOSVersionCode;
            }
        }
        public static int AndroidVersionCode
        {
            get
            {
                if (_androidVersionCode == 0 && Device.RuntimePlatform == "Android")
                {
                    // Starts at 4, and this value is kept for any API level that no case below
                    // matches, such as 19 or 20.
                    _androidVersionCode = 4; // Default.
                    var version = DependencyService.Get<IDeviceService>().GetOsVersion();

                    // API levels above 33 are mapped by subtracting 20. For example, API 34 gives
                    // 14, which is above the Android limit of 13, so IsSupportOsVersion returns
                    // false.
                    if (version > 33) _androidVersionCode = version - 20;
                    else
                    {
                        // Known API levels are mapped to major version codes. For example, 29
                        // gives 10, and both 26 and 27 give 8. Levels 31 and 32 take the value of
                        // SubscriptionExpireMonth, which is 12.
                        switch (version)
                        {
                            case 33:
                                _androidVersionCode = MaximumVersionCodeOfAndroid;
                                break;
                            case 32:
                                _androidVersionCode = SubscriptionExpireMonth;
                                break;
                            case 31:
                                _androidVersionCode = SubscriptionExpireMonth;
                                break;
                            case 30:
                                _androidVersionCode = 11;
                                break;
                            case 29:
                                _androidVersionCode = 10;
                                break;
                            case 28:
                                _androidVersionCode = 9;
                                break;
                            case 26:
                            case 27:
                                _androidVersionCode = 8;
                                break;
                            case 24:
                            case 25:
                                _androidVersionCode = 7;
                                break;
                            case 23:
                                _androidVersionCode = 6;
                                break;
                            case 21:
                            case 22:
                                _androidVersionCode = 5;
                                break;
                        }
                    }
                }

                return _androidVersionCode;
            }
        }

        public static bool HasNotchStyle { get; private set; } = false;
        public static string ModelNumber { get; private set; } = string.Empty;
        /// <summary>
        /// Fills ModelNumber and HasNotchStyle from the device service. Until it has run they stay
        /// empty and false, and SetAbsoleteLayoutSize then applies no notch offset.
        /// </summary>
        public static void SetModelNumber()
        {
            ModelNumber = DependencyService.Get<IDeviceService>().GetModelNumber();
            HasNotchStyle = DependencyService.Get<IDeviceService>().HasNotchStyle;
        }

        public static Color MainColor
        {
            get
            {
                // Each of these color properties parses its hex string again on every read.
                return Color.FromHex("#1199f4");
            }
        }
        public static Color BackgroudColor
        {
            get
            {
                return Color.FromHex("#FFFFFF");
            }
        }

        public static Color MenuBackgroudColor
        {
            get
            {
                return Color.FromHex("#dce8ef");
            }
        }

        static string _documentPath = string.Empty;

        public static string GetDocumentPath()
        {
            // The document path is looked up only once. If the platform gives no document path,
            // the download path is used instead.
            if (string.IsNullOrEmpty(_documentPath))
            {
                _documentPath = DirectoryService.GetDocumentPath();
                // If both paths are empty, the cache stays empty and the lookup is tried again on
                // the next call.
                if (string.IsNullOrEmpty(_documentPath)) _documentPath = DirectoryService.GetDownloadPath();
            }
            return _documentPath;
        }

        #region プロトコル
        /// <summary>プロトコル</summary>
        public static HostInfo.Protocols Protocol = HostInfo.Protocols.SMB;
        #endregion

        #region .NET DNS

        public enum DnsType
        {
            /// <summary>A resource</summary>
            A = 1,
            /// <summary>NS resource</summary>
            NS = 2,
            /// <summary>CNAME resource</summary>
            CNAME = 5,
            /// <summary>PTR resource</summary>
            PTR = 12,
            /// <summary>MX resource</summary>
            MX = 15,
            /// <summary>AAAA resource</summary>
            AAAA = 28
        }
        #endregion

        #region smb

        public static string GetSmbDirectoryName(FileInfo info, string path)
        {
            if (info.Type != FileSystemType.Local && !info.IsFile)
            {
                if (!path.EndsWith("/")) path += "/";
            }
            return path;
        }
        #endregion

        #region NavigationController

        public static void OpenPage(Page nextPage)
        {
            // Both navigation calls are started without being awaited. The new page is pushed onto
            // a stack that is being reset to its root.
            NavigationController.PopToRootAsync();
            NavigationController.PushAsync(nextPage);
        }

        public static void OpenRootPage()
        {
            NavigationController.PopToRootAsync();
        }

        #endregion

        #region Indicator
        static IndicatorUtility _indicator = null;
        /// <summary>
        /// Created on the first read and then shared for the rest of the process, like DbUtil.
        /// </summary>
        public static IndicatorUtility Indicator
        {
            get
            {
                if (_indicator == null) _indicator = new IndicatorUtility();
                return _indicator;
            }
        }
        #endregion

        #region 購入状態とリストア処理

        /// <summary> 再購入ボタンを強制クリックした場合に true </summary>
        public static bool IsRestoreButtonClick = false;

        #region 必要アクションどちらか一方だけ実行する

        /// <summary>
        /// Raised at the end of every SavePurchaseState call, including early exits and errors, so
        /// listeners can refresh after the purchase state is decided.
        /// </summary>
        public delegate void OnSavePurchaseStateDelegate();
        public static event OnSavePurchaseStateDelegate OnSavePurchaseState;

        /// <summary>
        /// （XamarinのInAppService）
        /// 購入状態をアプリケーション設定として保存する
        /// → このメソッドはスプラッシュ画面でfalseが戻ってくる場合があるため
        ///   実際には「購入状態とリストア処理（クラス）」を使用してください
        /// </summary>
        public static void SetFreeMode()
        {
            try
            {
                // Online, the in-app service is initialized with the paid product id and item type
                // if it does not exist yet. A restore is then requested only if the service
                // reports a connection.
                if (Common.NetworkService.IsNetworkAvailable())
                {
                    if (App.InAppService == null)
                    {
                        App.GetInAppService().Initialize(Common.GooglePlayProductId1, Common.ItemType);
                    }

                    if (App.GetInAppService().IsConnected())
                    {
                        App.GetInAppService().RestoreProducts(Common.ItemType);
                    }
                }
                else
                {
                    // Offline, the saved expiry date decides whether the paid state is kept.
                    UpdateSettingsForOffline();
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        #endregion

        /// <summary>
        /// 常にどこでもFreeモードの判定には このメソッド を利用して下さい
        /// → 上記の SetFreeMode() はアプリケーション起動時のみに利用してください
        /// </summary>
        /// <returns>True:Free,False:Pro</returns>
        public static bool GetFreeMode()
        {
            // Returns false when the paid restriction has been lifted, and otherwise returns the
            // value of IsFreeMode, which is true.
            if (App.Settings.IsCancellationOfRestriction) return false;

            if (!IsFreeMode) return false;
            return true;
        }

        /// <summary>
        /// インアプリ購入状態とリストア処理の管理
        /// （仕様）
        /// アプリ起動毎に、購入状態のリストア処理の実施後、
        /// リストア完了（先頭アイテム取得）をトリガーに
        /// 一度だけ購入状態を保存する
        /// </summary>
        public static void SavePurchaseState()
        {
            try
            {
                LogUtility.OutPutInfo(" ** SavePurchaseState() Start");

                // On iOS, while the subscription has not expired, the saved state is left
                // unchanged unless the user pressed restore. The finally block still runs after
                // this return.
                if (Device.RuntimePlatform == "iOS" && !IsExpiredDate() && !Common.IsRestoreButtonClick)
                {
                    LogUtility.OutPutInfo(" ** SavePurchaseState() Please push the restore button.");
                    return;
                }

                // Purchases are only examined while the saved expiry date has not passed. An
                // expired or empty date goes straight to clearing the paid state below.
                if (!IsExpiredDate() && App.Purchases != null && App.Purchases.Count > 0)
                {
                    foreach (var p in App.Purchases)
                    {
                        LogUtility.OutPutInfo(" ** SavePurchaseState() App.Purchases : " + p.ProductId);
                        var length = 10;
                        // Only the first 10 characters of the product id are logged. Shorter ids
                        // are logged in full, which prevents Substring from throwing.
                        if (p.ProductId.Length < 10) length = p.ProductId.Length;

                        LogUtility.OutPutInfo(" ** SavePurchaseState() " + Environment.NewLine +
                                                   "    ProductId        : " + p.ProductId.Substring(0, length) + Environment.NewLine +
                                                   "    PurchaseTime     : " + p.PurchaseTime.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine +
                                                   "    PurchaseState    : " + p.PurchaseState.ToString());

                        // The first completed purchase of the paid product lifts the restriction,
                        // saves it and returns. The loop does not go on to the remaining
                        // purchases.
                        if (p.ProductId == GooglePlayProductId1 && p.PurchaseState == PurchaseState.Completed)
                        {
                            App.Settings.IsCancellationOfRestriction = true;
                            DependencyService.Get<ISettingService>().Save(App.Settings);
                            LogUtility.OutPutInfo(" ** SavePurchaseState() Restored Complete.");
                            return;
                        }
                    }
                }
                else
                {
                    LogUtility.OutPutInfo(" ** SavePurchaseState() PurchaseTime is expired." + Environment.NewLine +
                                               "    LocalDateTime    : " + DateTimeOffset.Now.LocalDateTime.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine +
                                               "    UtcDateTime      : " + DateTimeOffset.UtcNow.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine +
                                               "    ExpireDate       : " + App.Settings.SubScriptionExpireDate);
                }
                // Reached when no completed purchase of the paid product was found, or when the
                // date has expired. The restriction is turned back on and saved.
                App.Settings.IsCancellationOfRestriction = false;
                DependencyService.Get<ISettingService>().Save(App.Settings);
                LogUtility.OutPutInfo(" ** SavePurchaseState() Could not Restored.");
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(" ** Common.SavePurchaseState() :" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                // Always runs. It raises the completion event and resets the restore button flag,
                // so each user restore press applies to a single run.
                if (OnSavePurchaseState != null) OnSavePurchaseState();
                LogUtility.OutPutInfo(" ** SavePurchaseState() End");
                Common.IsRestoreButtonClick = false;
            }
        }

        /// <summary>
        /// オフライン時に動作。
        /// インアプリ購入状態を保存する。 
        /// 購入期間内の場合は、解除状態を維持する。
        /// </summary>
        public static void UpdateSettingsForOffline()
        {
            try
            {
                // Can only clear the paid state, never grant it. A subscription that is still
                // within its saved expiry date keeps whatever state was saved before.
                if (IsExpiredDate())
                {
                    App.Settings.IsCancellationOfRestriction = false;
                    DependencyService.Get<ISettingService>().Save(App.Settings);
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// 有効期限を過ぎているかどうか
        /// </summary>
        /// <returns>True:期限切れ</returns>
        public static bool IsExpiredDate()
        {
            // An empty expiry date counts as expired. A non-empty date must exactly match
            // "yyyy/MM/dd HH:mm:ss", otherwise ParseExact throws to the caller.
            if (!String.IsNullOrEmpty(App.Settings.SubScriptionExpireDate))
            {
                // The parsed date is compared with the current UTC time. A date equal to now or
                // later means not expired. For example, "2099/01/01 00:00:00" gives false.
                if (DateTime.Compare(DateTime.ParseExact(App.Settings.SubScriptionExpireDate, "yyyy/MM/dd HH:mm:ss", null), DateTime.UtcNow) >= 0)
                {
                    LogUtility.OutPutInfo(" ** Common.IsExpiredDate() : false ");
                    return false;
                }
            }
            LogUtility.OutPutInfo(" ** Common.IsExpiredDate() : true ");
            return true;
        }

        #endregion


        #region 画面毎の戻るボタンの制御

        /// <summary>
        /// Signature of the handler that PageBackButtonPress calls to reload the listing after it
        /// moves up one level.
        /// </summary>
        public delegate void ButtonClick(object sender, EventArgs e);

        /// <summary>
        /// 画面毎のボタンの戻るボタンの制御
        /// </summary>
        /// <returns>
        /// True  : PushAsyncを実行済みの場合
        /// False : PushAsyncを実行済みでない場合
        /// </returns>
        public static bool PageBackButtonPress(Entry txtDir, Common.ButtonClick btnClickEvent, HostInfo host)
        {
            // With a host, a trailing "/" is removed first, except when the text is the host URL
            // itself. This way the last remaining "/" separates the parent from the current name.
            if (host != null && host.Url() != txtDir.Text && txtDir.Text.EndsWith("/")) txtDir.Text = txtDir.Text.Substring(0, txtDir.Text.Length - 1);

            var lastIndex = txtDir.Text.LastIndexOf("/");
            /* --------------------------------------------------------------------------
               txtDir = /test        → lastIndex = 0    上位にはサーバーURLかルートのみ
               txtDir = /test/aa.txt → lastIndex = 5    上位にはサーバーURLかルートのみ　※ファイル選択画面
               txtDir = /test/       → lastIndex = 5    上位にはサーバーURLかルートのみ　※フォルダ選択画面 ※最後のスラッシュは上で一旦削除済み
               txtDir = /            → lastIndex = 0    上位はない
               txtDir = //           → lastIndex = 1    txtDir = /
               txtDir = //test       → lastIndex = 1    txtDir = /
               txtDir = http://      → lastIndex = 5    一般的ではないがエラー系なので上位なしとみなす
               txtDir = http://test  → lastIndex = 5    一般的ではないがエラー系なので上位なしとみなす
               txtDir = server       → lastIndex = -1   上位なし
            -------------------------------------------------------------------------- */
            if (host != null)
            {
                // With a host, the cut keeps the slash. For example, "/a/b" gives lastIndex 2,
                // then 3, and "/a/" is kept. Without a host, "/a/b" becomes "/a". If the text is
                // the host URL, -1 marks that there is no parent.
                lastIndex += 1;
                if (host.Url() == txtDir.Text) lastIndex = -1;
            }

            if (string.IsNullOrEmpty(txtDir.Text) || txtDir.Text.Trim() == "/" || lastIndex < 0)
            {
                // When there is no parent folder, the page is popped if another page is below it.
                // The method returns true either way.
                if (NavigationController.NavigationStackCount() > 1)
                {
                    NavigationController.PopAsync();
                }
                return true;
            }

            // An index of 0 means the only slash is the leading one, so the parent is the root
            // "/". For example, "/test" becomes "/".
            if (lastIndex == 0)
            {
                txtDir.Text = "/";
            }
            else {
                txtDir.Text = txtDir.Text.Substring(0, lastIndex);
            }

            // Calls the given handler with null arguments so that the page reloads the listing for
            // the new folder. The handler must accept null sender and args.
            btnClickEvent(null, null);
            return true;
        }

        public static void ShowListViewStartPosition(ListView listView, object item)
        {
            // IosVersionCode is 0 on Android, so Android always uses the Start position. Only iOS
            // 11 and later use MakeVisible.
            if (IosVersionCode >= 11)
            {
                listView.ScrollTo(item, ScrollToPosition.MakeVisible, false);
            }
            else {
                listView.ScrollTo(item, ScrollToPosition.Start, false);
            }
        }

        public static void SetAbsoleteLayoutSize(Label lblResult, Label lblError, ref double height, ref double width)
        {
            // On Android the width is replaced with AbsoluteLayout.AutoSize, whatever value was
            // passed in.
            if (Device.RuntimePlatform == "Android")
                width = AbsoluteLayout.AutoSize;
            if (lblResult.IsVisible)
            {
                // Each visible label's height is estimated as top margin plus font size plus
                // bottom margin, with 10 more on iOS. For example, margins of 5 and 5 with font
                // size 14 take 24 off the height on Android and 34 on iOS.
                var msgHeight = (lblResult.Margin.Top + lblResult.FontSize + lblResult.Margin.Bottom);
                if (Device.RuntimePlatform == "iOS")
                    height = height - msgHeight - 10;
                else
                    height = height - msgHeight;

            }
            if (lblError.IsVisible)
            {
                var errHeight = (lblError.Margin.Top + lblError.FontSize + lblError.Margin.Bottom);
                if (Device.RuntimePlatform == "iOS")
                    height = height - errHeight - 10;
                else
                    height = height - errHeight;
            }

            // Notched devices lose another 23 from the height. This depends on SetModelNumber
            // having run first.
            if (HasNotchStyle) height = height - 23;
        }

        #endregion

        #region HostInfo

        public static HostInfo GetRestoreHostInfo(string[] array, int id, HostInfo.Protocols protocols)
        {
            bool result = false;

            // A null or empty record gives a host with only the id and protocol set, and every
            // text field empty.
            if (array == null || array.Length == 0) return new HostInfo(id, protocols, "", "", "", "");

            // Fields 2 to 8 are read by index and assumed to exist. Field 10, the SSL flag, is
            // optional so that older, shorter records still load.
            var host = new HostInfo(id, protocols, array[3], array[4], array[5], array[6]);
            // The port is read after the constructor, which sets the protocol's default port.
            if (int.TryParse(array[2], out int port))
            {
                host.Port = port;
            }
            if (!string.IsNullOrEmpty(array[7]))
            {
                // When parsing fails, TryParse sets result to false. Reusing the variable
                // therefore never carries a true value from one field to the next, and any text
                // other than true/false stores false.
                bool.TryParse(array[7], out result);
                host.IsPassiveMode = result;
            }
            if (!string.IsNullOrEmpty(array[8]))
            {
                bool.TryParse(array[8], out result);
                host.IsGuest = result;
            }
            // Field 9 is not read here.
            if (array.Length >= 11 && !string.IsNullOrEmpty(array[10]))
            {
                bool.TryParse(array[10], out result);
                host.IsEnableSsl = result;
            }

            return host;
        }
        #endregion

        #region AdBanner
        /// <summary>
        /// ローカルオンリーページでの使用はNG
        /// </summary>
        /// <param name="bannerView"></param>
        public static void SetAdBanner(StackLayout bannerView)
        {
            // Paid users get the banner container hidden and no ad. A null container is ignored.
            if (bannerView == null) return;

            if (!GetFreeMode())
            {
                bannerView.IsVisible = false;
                return;
            }

            // The banner is rebuilt when the container is hidden, and on iOS every time. On
            // Android a banner that is already visible is left in place. The rebuild is posted to
            // the main thread because it changes the view tree.
            if (!bannerView.IsVisible || Device.RuntimePlatform == "iOS")
            {
                Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        bannerView.HorizontalOptions = LayoutOptions.CenterAndExpand;
                        bannerView.IsVisible = true;
                        bannerView.Children.Clear();
                        var adBanner = Common.GetAdBanner();
                        bannerView.Children.Add(adBanner);
                    });
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Copies the platform-specific ad identifiers and the Japanese-locale flag into a new
        /// AdBanner, so that one control carries every network's settings.
        /// </summary>
        public static AdBanner GetAdBanner()
        {
            var adBanner = new AdBanner();
            adBanner.AdID = AdmobBunnerId;
            adBanner.IsJaJp = IsJaJp();
            adBanner.BravarenSpotId = BravarenSpotId;
            adBanner.BravarenApiKey = BravarenApiKey;
            adBanner.FlurryAdUnitName = FlurryAdUnitName;
            adBanner.AdMaxAdCode = AdMaxAdCode;
            return adBanner;
        }
        #endregion

        #region ImageFileCheck
        public static bool IsImage(string path)
        {
            // The file extension, including its dot, is mapped to a MIME type. Any type containing
            // "image", ignoring case, counts as an image. For example, ".png" gives "image/png",
            // so the result is true.
            if (MimeTypeUtility.GetMimeType(System.IO.Path.GetExtension(path)).ToLower().Contains("image"))
            {
                return true;
            }
            return false;
        }
        #region 文字コード用リスト

        /// <summary>
        /// Each entry has a code page number right-aligned in five characters, a colon, then a name
        /// padded with spaces. Some entries have no name after the colon. Consumers must split on
        /// the colon and trim.
        /// </summary>
        public static string[] Encodings =
        {
            "   37:IBM037                  ",
            "  437:IBM437                  ",
            "  500:IBM500                  ",
            "  708:ASMO-708                ",
            "  709:                        ",
            "  710:                        ",
            "  720:DOS-720                 ",
            "  737:ibm737                  ",
            "  775:ibm775                  ",
            "  850:ibm850                  ",
            "  852:ibm852                  ",
            "  855:IBM855                  ",
            "  857:ibm857                  ",
            "  858:IBM00858                ",
            "  860:IBM860                  ",
            "  861:ibm861                  ",
            "  862:DOS-862                 ",
            "  863:IBM863                  ",
            "  864:IBM864                  ",
            "  865:IBM865                  ",
            "  866:cp866                   ",
            "  869:ibm869                  ",
            "  870:IBM870                  ",
            "  874:windows-874             ",
            "  875:cp875                   ",
            "  932:shift_jis               ",
            "  936:gb2312                  ",
            "  949:ks_c_5601-1987          ",
            "  950:big5                    ",
            " 1026:IBM1026                 ",
            " 1047:IBM01047                ",
            " 1140:IBM01140                ",
            " 1141:IBM01141                ",
            " 1142:IBM01142                ",
            " 1143:IBM01143                ",
            " 1144:IBM01144                ",
            " 1145:IBM01145                ",
            " 1146:IBM01146                ",
            " 1147:IBM01147                ",
            " 1148:IBM01148                ",
            " 1149:IBM01149                ",
            " 1200:utf-16",
            " 1201:unicodeFFFE             ",
            " 1250:windows-1250            ",
            " 1251:windows-1251            ",
            " 1252:windows-1252            ",
            " 1253:windows-1253            ",
            " 1254:windows-1254            ",
            " 1255:windows-1255            ",
            " 1256:windows-1256            ",
            " 1257:windows-1257            ",
            " 1258:windows-1258            ",
            " 1361:Johab                   ",
            "10000:macintosh               ",
            "10001:x-mac-japanese          ",
            "10002:x-mac-chinesetrad       ",
            "10003:x-mac-korean            ",
            "10004:x-mac-arabic            ",
            "10005:x-mac-hebrew            ",
            "10006:x-mac-greek             ",
            "10007:x-mac-cyrillic          ",
            "10008:x-mac-chinesesimp       ",
            "10010:x-mac-romanian          ",
            "10017:x-mac-ukrainian         ",
            "10021:x-mac-thai              ",
            "10029:x-mac-ce                ",
            "10079:x-mac-icelandic         ",
            "10081:x-mac-turkish           ",
            "10082:x-mac-croatian          ",
            "12000:utf-32                  ",
            "12001:utf-32BE                ",
            "20000:x-Chinese_CNS           ",
            "20001:x-cp20001               ",
            "20002:x_Chinese-Eten          ",
            "20003:x-cp20003               ",
            "20004:x-cp20004               ",
            "20005:x-cp20005               ",
            "20105:x-IA5                   ",
            "20106:x-IA5-German            ",
            "20107:x-IA5-Swedish           ",
            "20108:x-IA5-Norwegian         ",
            "20127:us-ascii                ",
            "20261:x-cp20261               ",
            "20269:x-cp20269               ",
            "20273:IBM273                  ",
            "20277:IBM277                  ",
            "20278:IBM278                  ",
            "20280:IBM280                  ",
            "20284:IBM284                  ",
            "20285:IBM285                  ",
            "20290:IBM290                  ",
            "20297:IBM297                  ",
            "20420:IBM420                  ",
            "20423:IBM423                  ",
            "20424:IBM424                  ",
            "20833:x-EBCDIC-KoreanExtended ",
            "20838:IBM-Thai                ",
            "20866:koi8-r                  ",
            "20871:IBM871                  ",
            "20880:IBM880                  ",
            "20905:IBM905                  ",
            "20924:IBM00924                ",
            "20932:EUC-JP                  ",
            "20936:x-cp20936               ",
            "20949:x-cp20949               ",
            "21025:cp1025                  ",
            "21027:                        ",
            "21866:koi8-u                  ",
            "28591:iso-8859-1              ",
            "28592:iso-8859-2              ",
            "28593:iso-8859-3              ",
            "28594:iso-8859-4              ",
            "28595:iso-8859-5              ",
            "28596:iso-8859-6              ",
            "28597:iso-8859-7              ",
            "28598:iso-8859-8              ",
            "28599:iso-8859-9              ",
            "28603:iso-8859-13             ",
            "28605:iso-8859-15             ",
            "29001:x-Europa                ",
            "38598:iso-8859-8-i            ",
            "50220:iso-2022-jp             ",
            "50221:csISO2022JP             ",
            "50222:iso-2022-jp             ",
            "50225:iso-2022-kr             ",
            "50227:x-cp50227               ",
            "50229:                        ",
            "50930:                        ",
            "50931:                        ",
            "50933:                        ",
            "50935:                        ",
            "50936:                        ",
            "50937:                        ",
            "50939:                        ",
            "51932:euc-jp                  ",
            "51936:EUC-CN                  ",
            "51949:euc-kr                  ",
            "51950:                        ",
            "52936:hz-gb-2312              ",
            "54936:GB18030                 ",
            "57002:x-iscii-de              ",
            "57003:x-iscii-be              ",
            "57004:x-iscii-ta              ",
            "57005:x-iscii-te              ",
            "57006:x-iscii-as              ",
            "57007:x-iscii-or              ",
            "57008:x-iscii-ka              ",
            "57009:x-iscii-ma              ",
            "57010:x-iscii-gu              ",
            "57011:x-iscii-pa              ",
            "65000:utf-7                   ",
            "65001:utf-8                   ",
        };

        #endregion

        /// <summary>
        /// Names and values 1 to 6 match System.IO.FileMode. Inside Common, this nested type is the
        /// one that the name FileMode refers to.
        /// </summary>
        public enum FileMode : int
        {
            CreateNew = 0x01,  // ファイルを新規作成。存在時は例外
            Create = 0x02,  // ファイルを新規作成。存在時は上書き
            Open = 0x03,  // ファイルを開く。存在しない時は例外
            OpenOrCreate = 0x04,  // ファイルを開く。存在しない時は新規作成
            Truncate = 0x05,  // ファイルを新規作成。存在時は上書き
            Append = 0x06  // ファイルを開く。存在しない時は新規作成。＆書込みポジションをファイルの最後に移動
        }
        #endregion

    }
}
