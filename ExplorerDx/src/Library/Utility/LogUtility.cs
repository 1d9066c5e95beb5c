/*
 * A static logger that appends timestamped entries to one log file per local day, inside a
 * package-named folder under the documents directory. Each public OutPut overload turns an
 * exception into its message plus stack trace and passes it to OutPut with a severity. SetSavePath
 * builds the folder and file prefix on first use and caches them in _savePath, which LogFilePath,
 * IsExistsLogOfToday and OpenLog also use. Entries are written only for Debug or when the
 * OutputLog setting is on, and failures inside OutPut are swallowed.
 */
using ExplorerDx.Services;
using Xamarin.Forms;
using System;
using System.Diagnostics;

namespace ExplorerDx.Library.Utility
{

    [DebuggerStepThrough]
    public static class LogUtility
    {
        /// <summary>
        /// A device description built on the first Error or Critical entry that is written, then
        /// reused for later entries.
        /// </summary>
        private static string _deviceInfo = string.Empty;
        /// <summary>
        /// Holds the folder plus the file prefix; for example, package a.b.viewer gives
        /// &lt;documents&gt;/a.b.viewer/viewer_log_. It is null until SetSavePath runs.
        /// </summary>
        private static string _savePath = null;

        /// <summary>
        /// The order of the values matters: OutPut uses a &gt;= Error comparison to decide whether
        /// to add the device description.
        /// </summary>
        private enum ErrType
        {
            Debug = 0,
            Info = 1,
            Error = 2,
            Critical = 3
        }

        /// <summary>
        /// Reads ex.Message directly, so a null exception throws here, before OutPut's catch can
        /// absorb it.
        /// </summary>
        public static void OutPutDebug(Exception ex)
        {
            OutPutDebug(ex.Message +Environment.NewLine + ex.StackTrace);
        }
        public static void OutPutDebug(string err)
        {
            OutPut(err, ErrType.Debug);
        }

        public static void OutPutInfo(Exception ex)
        {
            OutPutInfo(ex.Message + Environment.NewLine + ex.StackTrace);
        }
        public static void OutPutInfo(string err)
        {
            OutPut(err, ErrType.Info);
        }

        public static void OutPutError(Exception ex)
        {
            OutPutError(ex.Message + Environment.NewLine + ex.StackTrace);
        }
        public static void OutPutError(string err)
        {
            OutPut(err, ErrType.Error);
        }

        public static void OutPutCritical(Exception ex)
        {
            OutPutCritical(ex.Message + Environment.NewLine + ex.StackTrace);
        }

        public static void OutPutCritical(string err)
        {
            OutPut(err, ErrType.Critical);
        }

        private static void OutPut(string err, ErrType type)
        {
            try
            {
                // Runs before the level check, so the folder is created even when nothing ends up
                // being written.
                SetSavePath();

                string label = string.Empty;
                switch (type)
                {
                    case ErrType.Debug:
                        label = " Debug ";
                        break;
                    case ErrType.Info:
                        label = " Info ";
                        break;
                    case ErrType.Error:
                        label = " Error ";
                        break;
                    case ErrType.Critical:
                        label = " Critical ";
                        break;
                }

                string log = "---------------------------------------------------------------------------------------------"
                       + Environment.NewLine + DateTimeOffset.Now.LocalDateTime.ToString("yyyy/MM/dd HH:mm:ss") + label + Environment.NewLine;

                // Debug entries are written regardless of the OutputLog setting; the other levels
                // need it turned on.
                if (App.Settings.OutputLog || type == ErrType.Debug)
                {
                    //Output the device spec.
                     if (type >= ErrType.Error)
                    {
                        if (string.IsNullOrEmpty(_deviceInfo)) {
                            _deviceInfo += "Manufacturer    : " + DependencyService.Get<IDeviceService>().GetManufacturerName() + Environment.NewLine;
                            _deviceInfo += "Model           : " + DependencyService.Get<IDeviceService>().GetModelName() + " " + Models.Common.ModelNumber + Environment.NewLine;
                            _deviceInfo += "OS Version      : " + DependencyService.Get<IDeviceService>().GetDeviceVersion() + Environment.NewLine;
                            _deviceInfo += "CPU Type        : " + DependencyService.Get<IDeviceService>().GetCpuType() + Environment.NewLine;
                            _deviceInfo += "Xamarin Version : " + DependencyService.Get<IAssemblyService>().GetXamarinVersion() + Environment.NewLine;
                            _deviceInfo += "App Version     : " + DependencyService.Get<IAssemblyService>().GetVersionName() + Environment.NewLine;
                            _deviceInfo += "Culture         : " + Models.Common.Culture.Name + " " + Models.Common.Culture.EnglishName + Environment.NewLine;
                        }
                        log = log + _deviceInfo + err;

                    }
                     else
                    {
                        log += err;
                    }
                    // Appends to the file named prefix + yyyyMMdd + .log for the current local
                    // date.
                    DependencyService.Get<IFileService>().OutPutLog(_savePath + DateTimeOffset.Now.LocalDateTime.ToString("yyyyMMdd") + ".log", log);
                }
            }
            catch (Exception)
            {
            }
        }

        private static void SetSavePath()
        {
            // Builds the path only while it is empty, and creates the package folder if it is
            // missing.
            if (_savePath == null || _savePath == string.Empty)
            {
                _savePath = GetDocumentPath();
                // Adds a trailing slash so that appending the package name produces a subfolder
                // rather than a longer folder name.
                if (!_savePath.EndsWith("/"))
                {
                    _savePath = _savePath + "/";
                }

                string _currentPackageName = DependencyService.Get<IAssemblyService>().GetPackageName();
                _savePath = _savePath + _currentPackageName + "/";
                if (!DependencyService.Get<IDirectoryService>().Exists(_savePath))
                {
                    DependencyService.Get<IDirectoryService>().CreateDirectory(_savePath);
                }
                // The prefix uses the text after the last dot of the package name; with no dot,
                // LastIndexOf returns -1 and the whole name is used.
                _savePath = _savePath + _currentPackageName.Substring(_currentPackageName.LastIndexOf(".") + 1) + "_log_";
            }
        }

        /// <summary>
        /// Strips the file prefix to give the folder. If SetSavePath has not run, _savePath is null
        /// and this returns null.
        /// </summary>
        public static string GetSavePath()
        {
            return System.IO.Path.GetDirectoryName(_savePath);
        }


        /// <summary>
        /// Reads only today's log. It returns a fixed message if the file is missing, and the
        /// exception's message and stack trace as the text if reading fails.
        /// </summary>
        public static string OpenLog()
        {
            try
            {
                string fileData = string.Empty;
                string path = LogFilePath;
                if (DependencyService.Get<IFileService>().Exists(path))
                {
                    DependencyService.Get<IFileService>().Open(path, ref fileData);
                }
                else
                {
                    return "File does not exists.";
                }
                return fileData;
            }
            catch (Exception ex)
            {
                return ex.Message + Environment.NewLine + ex.StackTrace;
            }
        }



        /// <summary>
        /// Recomputed on every access, so the file name changes when the local date changes.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                SetSavePath();
                return _savePath + DateTimeOffset.Now.LocalDateTime.ToString("yyyyMMdd") + ".log";
            }
        }

        public static bool IsExistsLogOfToday
        {
            get
            {
                string path = LogFilePath;
                if (DependencyService.Get<IFileService>().Exists(path))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the download path when no documents path is returned.
        /// </summary>
        private static string GetDocumentPath()
        {
            string ret = DependencyService.Get<IDirectoryService>().GetDocumentPath();
            //if there was not writable path.
            if (string.IsNullOrEmpty(ret)) {
                ret = DependencyService.Get<IDirectoryService>().GetDownloadPath();
            }
            return ret;

        }
    }
}
