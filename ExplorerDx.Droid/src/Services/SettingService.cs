/*
 * Saves and loads the app's settings as key-value pairs in a private SharedPreferences file named
 * "pref". Save writes each field of a SettingsInfo under a fixed key, and _canSave records whether
 * it got through the commit without throwing; CanSave reports that flag. GetSettings reads the
 * same keys back, uses a default for any key never written, and returns a fresh SettingsInfo. The
 * key strings in both methods must stay identical, or a saved value is quietly replaced by its
 * default on the next load.
 */
using Android.App;
using Android.Content;
using ExplorerDx.Droid.Models;
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using System;
using System.Linq;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.SettingService))]
namespace ExplorerDx.Droid.Services
{
    public class SettingService : ISettingService
    {
        /// <summary>
        /// Whether the last save succeeded.
        /// </summary>
        private bool _canSave;

        /// <summary>
        /// Check if setting have been saved.
        /// </summary>
        /// <returns></returns>
        public bool CanSave()
        {
            return _canSave;
        }

        /// <summary>
        /// Save the setting.
        /// </summary>
        /// <param name="setInfo"></param>
        public void Save(SettingsInfo setInfo)
        {
            try
            {
                // Cleared first so that an exception anywhere below leaves CanSave returning
                // false.
                _canSave = false;

                // Open setting.
                var pref = Models.Forms.Context.GetSharedPreferences("pref", FileCreationMode.Private);

                // Save Qr code settings.
                var editor = pref.Edit();
                editor.PutString("SaveQrCsvFileName", setInfo.SaveQrCsvFileName);
                editor.PutString("SaveQrPngFileName", setInfo.SaveQrPngFileName);

                // Save Ftp Settings.
                if (setInfo.FtpSettings == null)
                    editor.PutStringSet("FtpSettings", null);
                else
                    editor.PutStringSet("FtpSettings", setInfo.FtpSettings.ToList());

                // Save Lan Settings.
                if (setInfo.LanSettings == null)
                    editor.PutStringSet("LanSettings", null);
                else
                    editor.PutStringSet("LanSettings", setInfo.LanSettings.ToList());

                editor.PutBoolean("ShowFolderSize", setInfo.ShowFolderSize);
                editor.PutBoolean("CancellationOfRestriction", setInfo.IsCancellationOfRestriction);
                editor.PutString("SubScriptionExpireDate", setInfo.SubScriptionExpireDate);
                editor.PutBoolean("OutputLog", setInfo.OutputLog);
                editor.PutInt("ExecCount", setInfo.ExecCount);
                editor.PutBoolean("ShowLastOpenedFolder", setInfo.ShowLastOpenedFolder);
                editor.PutString("LastOpenedFolderPath", setInfo.LastOpenedFolderPath);

                // A null time is stored as an empty string, which GetSettings reads back as null.
                // Otherwise the local wall-clock time is stored as its tick count, and the offset
                // is dropped.
                if (setInfo.LastShowAdTime == null)
                    editor.PutString("LastShowAdTime", "");
                else
                    editor.PutString("LastShowAdTime", setInfo.LastShowAdTime?.LocalDateTime.Ticks.ToString());

                editor.PutString("EncodeString", setInfo.EncodeString);

                editor.PutBoolean("HideConfirmDialog", setInfo.HideConfirmDialog);

                editor.PutBoolean("AddScanDate", setInfo.AddScanDate);
                editor.PutString("CsvSeparator", setInfo.CsvSeparator);

                editor.PutBoolean("VibrateOnScan", setInfo.VibrateOnScan);
                editor.PutBoolean("PlaySoundOnScan", setInfo.PlaySoundOnScan);
                editor.PutInt("IntervalOnScan", setInfo.IntervalOnScan);

                editor.PutInt("IgnoreTimeOnScan", setInfo.IgnoreTimeOnScan);

                // Nothing reaches the file until Commit; the puts above are only staged in the
                // editor.
                editor.Commit();

                _canSave = true;
            }
            catch (Exception ex)
            {
                // The failure is logged, not thrown, so callers learn of it only through CanSave.
                _canSave = false;
                LogUtility.OutPutError(ex);
            }
        }

        public SettingsInfo GetSettings()
        {
            try
            {
                // Opens the same file with the same mode as Save, so both methods see the same
                // keys.
                var pref = Models.Forms.Context.GetSharedPreferences("pref", FileCreationMode.Private);
                string saveQrCsvFileName = pref.GetString("SaveQrCsvFileName", "");
                string saveQrPngFileName = pref.GetString("SaveQrPngFileName", "");

                // Get Ftp Settings.
                var ret = pref.GetStringSet("FtpSettings", null);
                string[] ftpSetting = null;
                if (ret != null)
                {
                    // Android string sets keep no order and hold each value once, so the list that
                    // Save wrote comes back sorted with duplicates dropped. For example,
                    // ["b","a","b"] reads back as ["a","b"].
                    ftpSetting = ret.ToArray<string>();
                    Array.Sort(ftpSetting);
                }

                // Get Lan Settings.
                var ret2 = pref.GetStringSet("LanSettings", null);
                string[] lanSetting = null;
                if (ret2 != null)
                {
                    lanSetting = ret2.ToArray<string>();
                    Array.Sort(lanSetting);
                }

                // These defaults apply to keys Save has never written, such as on first run:
                // folder sizes are shown and the restriction is not cancelled.
                bool showFolderSize = pref.GetBoolean("ShowFolderSize", true);
                bool setting = pref.GetBoolean("CancellationOfRestriction", false);

                bool showLastOpenedFolder = pref.GetBoolean("ShowLastOpenedFolder", true);

                string subScriptionExpireDate = pref.GetString("SubScriptionExpireDate", "");

                int execCount = pref.GetInt("ExecCount", 0);

                DateTimeOffset? lastShowAddTime = null;
                string lastAddTimeString = pref.GetString("LastShowAdTime", "");
                if (!string.IsNullOrEmpty(lastAddTimeString))
                {
                    // The stored ticks become a DateTime of unspecified kind, which DateTimeOffset
                    // treats as local time. The saved local time is therefore restored with the
                    // device's current offset.
                    lastShowAddTime = new DateTimeOffset(new DateTime(long.Parse(lastAddTimeString)));
                }

                string encodeString = string.Empty;
                // The default text encoding depends on the locale: shift_jis when IsJaJp is true,
                // utf-8 otherwise. A stored value overrides both.
                if (ExplorerDx.Models.Common.IsJaJp())
                    encodeString = pref.GetString("EncodeString", "shift_jis");
                else
                    encodeString = pref.GetString("EncodeString", "utf-8");

                bool hideConfirmDialog = pref.GetBoolean("HideConfirmDialog", true);

                bool addScanDate = pref.GetBoolean("AddScanDate", false);
                string csvSeparator = pref.GetString("CsvSeparator", ",");

                bool vibrationOnScan = pref.GetBoolean("VibrateOnScan", true);
                bool playSoundOnScan = pref.GetBoolean("PlaySoundOnScan", false);
                int intervalOnScan = pref.GetInt("IntervalOnScan", 1000);

                int ignoreTimeOnScan = pref.GetInt("IgnoreTimeOnScan", 0);

                // The sixth argument carries the CancellationOfRestriction flag, which Save stores
                // from IsCancellationOfRestriction.
                return new SettingsInfo(saveQrCsvFileName, saveQrPngFileName, ftpSetting, lanSetting, showFolderSize, setting)
                {
                    SubScriptionExpireDate = subScriptionExpireDate,
                    ShowLastOpenedFolder = showLastOpenedFolder,
                    LastOpenedFolderPath = pref.GetString("LastOpenedFolderPath", ""),
                    OutputLog = pref.GetBoolean("OutputLog", false),
                    ExecCount = execCount,
                    LastShowAdTime = lastShowAddTime,
                    EncodeString = encodeString,
                    HideConfirmDialog = hideConfirmDialog,
                    AddScanDate = addScanDate,
                    CsvSeparator = csvSeparator,
                    VibrateOnScan = vibrationOnScan,
                    PlaySoundOnScan = playSoundOnScan,
                    IntervalOnScan = intervalOnScan,
                    IgnoreTimeOnScan = ignoreTimeOnScan,
                };
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                // On any read or parse failure, such as a LastShowAdTime that is not a number, the
                // result comes from SettingsInfo's parameterless constructor rather than from the
                // defaults above.
                return new SettingsInfo();
            }
        }
    }
}
