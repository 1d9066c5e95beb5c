using SharedLibrary;

namespace ExplorerDx.ViewModels
{
	/// <summary>
	/// User preferences; both constructors apply the same defaults through Initialize.
	/// </summary>
	public class SettingsInfo
	{
		/// <summary>
		/// Gets or sets the name of
		/// saving qr code values in csv file.
		/// </summary>
		/// <value>The name of the qr csv file.</value>
		public string SaveQrCsvFileName { get; set; }

		/// <summary>
		/// Gets or sets the name of
		///  the save qr code picture file.
		/// </summary>
		/// <value>The name of the save qr png file.</value>
		public string SaveQrPngFileName { get; set; }

		/// <summary>
		/// Gets or sets the ftp settings.
		/// </summary>
		/// <value>The FTP settings.</value>
		public string[] FtpSettings { get; set; }

		/// <summary>
		/// Gets or sets the LAN settings.
		/// </summary>
		/// <value>The LAN settings.</value>
		public string[] LanSettings { get; set; }

		/// <summary>
		/// フォルダのサイズを表示するかどうか
		/// </summary>
		/// <value><c>true</c> if this instance
		/// is view folder size; otherwise, <c>false</c>.</value>
		public bool ShowFolderSize { get; set; }

		public bool IsCancellationOfRestriction { get; set; }

		/// <summary>
		/// サブスクリプションの期限
		/// </summary>
		public string SubScriptionExpireDate { get; set; }

		/// <summary>
		/// 前回開いたフォルダを表示するかどうか。
		/// </summary>
		public bool ShowLastOpenedFolder { get; set; }

		/// <summary>
		/// 最後に開いたフォルダのパス
		/// </summary>
		public string LastOpenedFolderPath { get; set; }

		/// <summary>
		/// アプリログを出力するかどうか
		/// </summary>
		public bool OutputLog { get; set; }

		/// <summary>
		/// アプリ起動回数
		/// </summary>
		public int ExecCount { get; set; }

		/// <summary>
		/// Defaults to false in Initialize.
		/// </summary>
		public bool IsChangedSettingName { get; set; }

		/// <summary>
		/// 最後にADを表示した時間
		/// </summary>
		public System.DateTimeOffset? LastShowAdTime { get; set; }

		/// <summary>
		/// エンコード文字列.
		/// </summary>
		public string EncodeString { get; set; }

		/// <summary>
		/// Defaults to true, so the confirmation dialog starts hidden.
		/// </summary>
		public bool HideConfirmDialog { get; set; }
		public bool AddScanDate { get; set; }
		public string CsvSeparator { get; set; }

		public bool VibrateOnScan { get; set; }
		public bool PlaySoundOnScan { get; set; }
		public int IntervalOnScan { get; set; }
		public int IgnoreTimeOnScan { get; set; }
		public SettingsInfo()
			: base()
		{
			// Defaults: empty file names, null FTP and LAN settings, folder size shown,
			// restriction not cancelled.
			Initialize(string.Empty, string.Empty, null, null, true, false);
		}

		public SettingsInfo(
			string qrCsvFileName, string qrPngFileName, string[] ftpSettings, string[] lanSettings,
			bool isShowFolderSize, bool isCancelrestriction)
			: base()
		{
			Initialize(qrCsvFileName, qrPngFileName, ftpSettings, lanSettings, isShowFolderSize, isCancelrestriction);
		}

		/// <summary>
		/// Initialize the specified qrCsvFileName, qrPngFileName, ftpSettings and lanSettings.
		/// </summary>
		/// <param name="qrCsvFileName">Qr csv file name.</param>
		/// <param name="qrPngFileName">Qr PNG file name.</param>
		/// <param name="ftpSettings">Ftp settings.</param>
		/// <param name="lanSettings">Lan settings.</param>
		private void Initialize(
			string qrCsvFileName, string qrPngFileName, string[] ftpSettings, string[] lanSettings,
			bool isShowFolderSize, bool isCancelrestriction)
		{
			SaveQrCsvFileName = qrCsvFileName;
			SaveQrPngFileName = qrPngFileName;
			FtpSettings = ftpSettings;
			LanSettings = lanSettings;
			ShowFolderSize = isShowFolderSize;
			IsCancellationOfRestriction = isCancelrestriction;
			// Fields below are not constructor parameters and always start from these defaults.
			SubScriptionExpireDate = string.Empty;
			ShowLastOpenedFolder = true;
			OutputLog = false;
			ExecCount = 0;
			IsChangedSettingName = false;
			HideConfirmDialog = true;
			AddScanDate = false;
			// Default separator for the QR CSV output when AddScanDate or other columns are
			// written.
			CsvSeparator = ",";
			// PlaySoundOnScan is not set here, so it stays false.
			VibrateOnScan = true;
			// IntervalOnScan is 1000 and IgnoreTimeOnScan is 1; their units are not stated here.
			IntervalOnScan = 1000;
			IgnoreTimeOnScan = 1;
		}
	}
}
