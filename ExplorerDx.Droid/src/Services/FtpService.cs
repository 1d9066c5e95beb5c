/*
 * Carries out file operations on an FTP server through FtpWebRequest, and is registered so
 * Xamarin.Forms DependencyService can resolve it for IFtpService. The public Connect(HostInfo)
 * must run first, because it stores the host settings and credentials that the private
 * Connect(Uri) copies into every new request. Each operation builds a fresh request and stores it
 * in _ftpReq, then sets the FTP method and reads the response. Directory listings in "ls -l" style
 * are parsed into FileInfo view models. Exists caches the raw listing lines so that a
 * GetFileInfoList call on the same URI can reuse them. Copy, Move and Open pass through a local
 * file that Download makes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using FileSystemType = ExplorerDx.Models.Common.FileSystemType;
using ExplorerDx.Models.Converter;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using ExplorerDx.Library.Utility;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.FtpService))]
namespace ExplorerDx.Droid.Services
{
    /// <summary>
    /// All operations on one instance share the latest request and the listing cache held in the
    /// fields below.
    /// </summary>
    public class FtpService : IFtpService
    {
        /// <summary>
        /// Set by Connect(HostInfo); read for the passive and SSL flags of every request and for
        /// the root URL that DisConnect uses.
        /// </summary>
        HostInfo _hostInfo;
        /// <summary>
        /// Holds the most recent request only; each operation replaces it, because an FtpWebRequest
        /// serves a single command.
        /// </summary>
        FtpWebRequest _ftpReq;
        NetworkCredential _credential;
        /// <summary>
        /// Raw listing lines stored by Exists, or null when no cached listing is valid.
        /// </summary>
        List<string> _directories;

        /// <summary>
        /// Stores the host and its credentials, then lists the root directory.
        /// </summary>
        public void Connect(HostInfo hostInfo)
        {
            _hostInfo = hostInfo;
            _credential = new NetworkCredential(hostInfo.UserName, hostInfo.Password);

            var uri = new Uri(hostInfo.Url());
            // Listing right away makes a wrong address or login surface here as a WebException
            // from GetResponse.
            GetDirectories(hostInfo.Url());
        }

        /// <summary>
        /// Creates a new request for the URI with the stored credentials and the host's passive and
        /// SSL settings.
        /// </summary>
        private void Connect(Uri uri)
        {
            _ftpReq = (FtpWebRequest)WebRequest.Create(uri);
            _ftpReq.Credentials = _credential;
            // Lets the underlying control connection be reused by later requests to the same
            // server.
            _ftpReq.KeepAlive = true;
            // Binary (image) mode, so file bytes pass through unchanged.
            _ftpReq.UseBinary = true;
            _ftpReq.UsePassive = _hostInfo.IsPassiveMode;
            _ftpReq.EnableSsl = _hostInfo.IsEnableSsl;
        }

        public void Upload(string localPath, string ftpFolderPath)
        {
            var url = ftpFolderPath;
            if (!url.EndsWith("/"))
                url += "/";
            url += Path.GetFileName(localPath);
            var uri = new Uri(url);
            Connect(uri);
            _ftpReq.Method = WebRequestMethods.Ftp.UploadFile;
            //ファイルを開く
            Stream reqStream = _ftpReq.GetRequestStream();

            var fs = new FileStream(localPath, FileMode.Open, FileAccess.Read);

            byte[] buffer = new byte[1024];
            while (true)
            {
                //ファイルを読み込む
                int readSize = fs.Read(buffer, 0, buffer.Length);

                if (readSize == 0)
                    break;

                //FTPのストリームに書き込む
                reqStream.Write(buffer, 0, readSize);
            }
            // The request stream must be closed before GetResponse, since closing it completes the
            // upload that the response then reports on.
            fs.Close();
            reqStream.Close();

            using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
            {
                Console.WriteLine("{0}: {1}", ftpRes.StatusCode, ftpRes.StatusDescription);

                ftpRes.Close();
            }
        }

        /// <summary>
        /// Copies a server file into a local folder and returns the local path actually written
        /// through downloadPath, or an empty string when anything failed.
        /// </summary>
        public void Download(string ftpFilePath, ref string downloadPath)
        {
            var dlPath = string.Empty;
            // A null or empty downloadPath selects the device download folder.
            if (string.IsNullOrEmpty(downloadPath))
                dlPath = DependencyService.Get<IDirectoryService>().GetDownloadPath();
            else
                dlPath = downloadPath;

            // The work runs on a task, but Wait blocks the caller, so Download stays synchronous;
            // every exception inside is logged and becomes the empty result.
            var task = new Task<string>(() =>
            {
                try {
                    if (!DependencyService.Get<IDirectoryService>().Exists(dlPath))
                        DependencyService.Get<IDirectoryService>().CreateDirectory(dlPath);

                    if (!dlPath.EndsWith("/"))
                        dlPath += "/";

                    dlPath += ftpFilePath.Substring(ftpFilePath.LastIndexOf("/") + 1);
                    var fie = DependencyService.Get<IFileService>();
                    var ext = Path.GetExtension(dlPath);
                    var loc = dlPath;
                    int i = 1;
                    // Finds a free name: if "a.txt" exists it tries "a_2.txt", then "a_3.txt", and
                    // so on; with no extension it tries "a_2".
                    while (true)
                    {
                        if (!fie.Exists(loc))
                            break;

                        i++;
                        loc = dlPath.Substring(0, dlPath.Length - ext.Length) + "_" + i.ToString() + ext;
                    }
                    dlPath = loc;

                    Uri uri = new Uri(ftpFilePath);
                    Connect(uri);

                    _ftpReq.Method = WebRequestMethods.Ftp.DownloadFile;

                    // The response stream is copied to the local file in 1024-byte chunks until
                    // Read returns 0.
                    using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
                    {
                        Stream responseStream = ftpRes.GetResponseStream();

                        //ファイルを開く
                        var fsFtp2Local = new FileStream(dlPath, FileMode.Create, FileAccess.Write);

                        byte[] ftp2LocalBuffer = new byte[1024];
                        while (true)
                        {
                            //ファイルをダウンロードする
                            int readSize = responseStream.Read(ftp2LocalBuffer, 0, ftp2LocalBuffer.Length);
                            if (readSize == 0)
                                break;

                            //ファイルに書き込む
                            fsFtp2Local.Write(ftp2LocalBuffer, 0, readSize);
                        }

                        fsFtp2Local.Close();
                        responseStream.Close();
                        ftpRes.Close();

                        return dlPath;
                    }
                }
                catch (Exception ex)
                {
                    LogUtility.OutPutError(ex);
                    return string.Empty;
                }
            });
            task.Start();
            task.Wait();

            downloadPath = task.Result;
        }

        /// <summary>
        /// Mirrors a local folder tree into newPath, which must end with "/": subfolders are
        /// created and filled first, then this folder's files are uploaded.
        /// </summary>
        public async Task UploadFolder(string localPath, string newPath) {
            try {
                await Task.Run(() =>
                {
                    var err = string.Empty;
                    foreach (var localDir in Directory.GetDirectories(localPath))
                    {
                        var dirName = Path.GetFileName(localDir);
                        var cDir = newPath + dirName + "/";
                        CreateDirectory(cDir);

                        // The nested call is awaited with Wait, so a failure deep in the tree is
                        // logged at each level it passes through and rethrown to the caller.
                        UploadFolder(localDir, cDir).Wait();
                    }

                    foreach (var localFile in Directory.GetFiles(localPath))
                    {
                        Upload(localFile, newPath);
                    }

                    if (!string.IsNullOrEmpty(err))
                        throw new Exception(err);

                    return;
                });
            } catch (Exception ex) {
                LogUtility.OutPutError(ex);
                throw;
            }
        }

        /// <summary>
        /// Mirrors a server folder into the local folder newPath, which must end with a separator,
        /// walking it depth first.
        /// </summary>
        public async Task DownloadFolder(string oldPath, string newPath) {
            try
            {
                await Task.Run(() =>
                {
                    if (!oldPath.EndsWith("/"))
                        oldPath += "/";

                    foreach (var info in GetFileInfoList(oldPath))
                    {
                        // Skipping ".", ".." and names holding a slash keeps the walk from
                        // revisiting a folder and keeps each local path a direct child of newPath.
                        if (!IsPlainEntryName(info.FileName))
                            continue;

                        //フォルダ
                        if (!info.IsFile)
                        {
                            var loc = newPath + info.FileName + "/";
                            Directory.CreateDirectory(loc);
                            // info.Path has no trailing "/"; the recursive call adds it.
                            DownloadFolder(info.Path, loc).Wait();
                        }
                        //ファイル
                        else if (info.IsFile)
                        {
                            var dPath = newPath;
                            // Download appends the file name and may add a "_2"-style suffix when
                            // a local file of that name exists.
                            Download(info.Path, ref dPath);
                            // Download leaves the path empty when the file could not be fetched.
                            if (string.IsNullOrEmpty(dPath))
                                throw new Exception("Could not download " + info.Path);
                        }
                    }

                    return;
                });
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                throw;
            }
        }

        /// <summary>
        /// Accepts a name only if it is non-empty, is not "." or "..", and holds no "/" or "\".
        /// </summary>
        private static bool IsPlainEntryName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name != "." && name != ".."
                && name.IndexOfAny(new[] { '/', '\\' }) < 0;
        }

        /// <summary>
        /// Lists a server folder as FileInfo objects; path should end with "/" because each entry's
        /// path is path plus the name.
        /// </summary>
        public List<ViewModels.FileInfo> GetFileInfoList(string path)
        {
            var fileInfoList = new List<ViewModels.FileInfo>();

            var uri = new Uri(path);
            // Reuses the lines that Exists stored when the last request was for this same URI. Any
            // other call in between replaces _ftpReq and so skips the cache; _ftpReq must already
            // exist here.
            if (_ftpReq.RequestUri == uri && _directories != null)
            {
                foreach (var info in _directories)
                {
                    fileInfoList.Add(GetFileInfo(info, path));
                }
                return fileInfoList;
            }

            // A fresh listing invalidates the cache before the new request replaces _ftpReq.
            _directories = null;
            Connect(uri);
            _ftpReq.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
            {
                var reader = new StreamReader(ftpRes.GetResponseStream());

                while (reader.EndOfStream == false)
                {
                    var line = reader.ReadLine();
                    fileInfoList.Add(GetFileInfo(line, path));
                }

                Console.WriteLine("{0}: {1}", ftpRes.StatusCode, ftpRes.StatusDescription);

                reader.Close();
                reader.Dispose();
            }

            return fileInfoList;
        }

        /// <summary>
        /// Parses one listing line with fixed column positions counted back from the end of the
        /// eighth field, and treats lines starting with "d" as folders.
        /// </summary>
        private ViewModels.FileInfo GetFileInfo(string info, string path)
        {
            // The name is everything after the space that ends the eighth field (permissions,
            // links, owner, group, size and the three parts of the date), so it may hold spaces.
            int blankIndex = Regex.Match(info, @"^(\S+\s+){7}\S+").Length;
            // The name is assumed to start one character after that field, that is, after a single
            // space.
            var fileName = info.Substring(blankIndex + 1);
            var isFile = !info.StartsWith("d");
            var imgPath = "ExplorerDx.Resources.Images.FolderIcon.png";
            long fileSize = -1;
            if (isFile)
            {
                imgPath = ImgConverter.GetImagePath(fileName);
                // The size is read as the 13 characters that end just before the space preceding
                // the date, trimmed of padding.
                fileSize = long.Parse(info.Substring(blankIndex - 26, 13).Trim());
            }

            // The date is the 12 characters just before the name's space, such as "Jan  5 09:30"
            // for recent entries or "Jan  5  2020" for older ones.
            var datetimeStr = info.Substring(blankIndex - 12, 12);
            // A single-digit day is padded with a space; "Jan  5 09:30" becomes "Jan 05 09:30" so
            // that "dd" can parse it.
            if (datetimeStr.Substring(4, 1) == " ")
            {
                datetimeStr = datetimeStr.Substring(0, 4) + "0" + datetimeStr.Substring(5);
            }
            // The year form keeps two spaces because listings align "Jan 05  2020" to the same
            // 12-character width as the time form.
            string provider = "MMM dd  yyyy";
            if (datetimeStr.Contains(":"))
            {
                provider = "MMM dd HH:mm";
            }
            // The en-US culture makes month abbreviations such as "Jan" parse regardless of the
            // device language.
            var date = DateTime.ParseExact(datetimeStr, provider,
                new CultureInfo("en-US"));

            // The listing date is used for both time values of the entry.
            return new ViewModels.FileInfo(FileSystemType.FTP,
                imgPath, path + fileName, fileName, isFile, fileSize,
                date, date);
        }

        /// <summary>
        /// Returns full paths of subfolders: lines starting with "d", with the name taken as the
        /// text after the line's last space and appended to path.
        /// </summary>
        public string[] GetDirectories(string path)
        {
            var uri = new Uri(path);
            Connect(uri);
            _ftpReq.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
            {
                var reader = new StreamReader(ftpRes.GetResponseStream());

                var directories = new List<string>();
                while (reader.EndOfStream == false)
                {
                    var line = reader.ReadLine();
                    if (line.StartsWith("d"))
                    {
                        directories.Add(path + line.Substring(line.LastIndexOf(" ") + 1));
                    }
                }

                Console.WriteLine("{0}: {1}", ftpRes.StatusCode, ftpRes.StatusDescription);

                reader.Close();
                reader.Dispose();

                return directories.ToArray();
            }
        }

        /// <summary>
        /// Returns full paths of every entry whose line does not start with "d", built like
        /// GetDirectories.
        /// </summary>
        public string[] GetFiles(string path)
        {
            var uri = new Uri(path);
            Connect(uri);
            _ftpReq.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
            {
                var reader = new StreamReader(ftpRes.GetResponseStream());

                var directories = new List<string>();
                while (reader.EndOfStream == false)
                {
                    var line = reader.ReadLine();
                    if (!line.StartsWith("d"))
                    {
                        directories.Add(path + line.Substring(line.LastIndexOf(" ") + 1));
                    }
                }

                Console.WriteLine("{0}: {1}", ftpRes.StatusCode, ftpRes.StatusDescription);

                reader.Close();
                reader.Dispose();

                return directories.ToArray();
            }
        }

        /// <summary>
        /// Does nothing before the first connection; otherwise sends a final request to the host
        /// root, and logs and swallows any error.
        /// </summary>
        public void DisConnect()
        {
            try {
                if (_ftpReq == null)
                    return;

                Connect(new Uri(_hostInfo.Url()));
                _ftpReq.Method = WebRequestMethods.Ftp.PrintWorkingDirectory;
                // With KeepAlive off, the connection closes once this response completes.
                _ftpReq.KeepAlive = false;
                using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
                {
                    ftpRes.Close();
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// Returns the size the server reports for a file; any error is logged and yields 0, which
        /// is also the size of an empty file.
        /// </summary>
        public long GetSize(string path) {
            try
            {
                var uri = new Uri(path);
                Connect(uri);
                _ftpReq.Method = WebRequestMethods.Ftp.GetFileSize;

                using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
                {
                    return ftpRes.ContentLength;
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return 0;
            }
        }

        /// <summary>
        /// Reports whether a server path can be listed, and stores the raw listing lines for
        /// GetFileInfoList to reuse.
        /// </summary>
        public bool Exists(string path)
        {
            try
            {
                Connect(new Uri(path));
                _ftpReq.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
                {
                    _directories = new List<string>();
                    var reader = new StreamReader(ftpRes.GetResponseStream());
                    while (reader.EndOfStream == false)
                    {
                        var line = reader.ReadLine();
                        _directories.Add(line);
                    }

                    Console.WriteLine("{0}: {1}", ftpRes.StatusCode, ftpRes.StatusDescription);

                    reader.Close();
                    reader.Dispose();
                    ftpRes.Close();
                }

                return true;
            }
            catch (WebException)
            {
                _directories = null;
                return false;
            }
        }

        /// <summary>
        /// A trailing "/" marks a folder and selects RemoveDirectory; any other path is deleted as
        /// a file.
        /// </summary>
        public void Delete(string path)
        {
            var uri = new Uri(path);
            Connect(uri);
            if (path.EndsWith("/"))
            {
                _ftpReq.Method = WebRequestMethods.Ftp.RemoveDirectory;
            }
            else
            {
                _ftpReq.Method = WebRequestMethods.Ftp.DeleteFile;
            }

            using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
            {
                ftpRes.Close();
            }
        }

        public void Delete(string path, bool recursive)
        {
            this.Delete(path);
        }

        /// <summary>
        /// Trailing slashes are trimmed from both paths, and only the last segment of newPath is
        /// sent as the new name.
        /// </summary>
        public void Rename(string oldPath, string newPath, ref string err)
        {
            if (oldPath.EndsWith("/")) {
                oldPath = oldPath.Substring(0, oldPath.Length - 1);
            }
            var uri = new Uri(oldPath);
            Connect(uri);
            _ftpReq.Method = WebRequestMethods.Ftp.Rename;
            if (newPath.EndsWith("/")) {
                newPath = newPath.Substring(0, newPath.Length - 1);
            }
            _ftpReq.RenameTo = newPath.Substring(newPath.LastIndexOf("/") + 1);

            using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
            {
                Console.WriteLine("{0}: {1}", ftpRes.StatusCode, ftpRes.StatusDescription);
                ftpRes.Close();
            }
        }

        /// <summary>
        /// Copies through the device download folder: download, upload into newPath's folder,
        /// delete the local copy, then rename on the server if needed.
        /// </summary>
        public void Copy(string oldPath, string newPath, ref string err)
        {
            var tmpLoc = string.Empty;
            var newName = newPath.Substring(newPath.LastIndexOf("/") + 1);
            var newFolder = newPath.Substring(0, newPath.LastIndexOf("/") + 1);
            Download(oldPath, ref tmpLoc);
            // The upload keeps the local name, which may be the original name or a suffixed one
            // such as "a_2.txt".
            Upload(tmpLoc, newFolder);
            DependencyService.Get<IFileService>().Delete(tmpLoc);
            var uploadedName = tmpLoc.Substring(tmpLoc.LastIndexOf("/") + 1);
            if (uploadedName != newName)
            {
                Rename(newFolder + uploadedName, newPath, ref err);
            }
        }

        /// <summary>
        /// The original is deleted only when err is still empty after the copy.
        /// </summary>
        public void Move(string oldPath, string newPath, ref string err)
        {
            this.Copy(oldPath, newPath, ref err);
            if (string.IsNullOrEmpty(err))
            {
                this.Delete(oldPath);
            }
        }

        /// <summary>
        /// Downloads to the device download folder and opens the local copy; exceptions are logged
        /// and their message is put into err.
        /// </summary>
        public void Open(string path, ref string err)
        {
            try
            {
                var tmpLoc = string.Empty;
                this.Download(path, ref tmpLoc);
                DependencyService.Get<IFileService>().Open(tmpLoc, ref err);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                LogUtility.OutPutError(ex);
            }
        }

        public bool IsHidden(string path)
        {
            return false;
        }

        /// <summary>
        /// The trailing "/" is removed before the MakeDirectory request is built.
        /// </summary>
        public void CreateDirectory(string path)
        {
            if (path.EndsWith("/"))
                path = path.Substring(0, path.Length - 1);

            var uri = new Uri(path);
            Connect(uri);
            _ftpReq.Method = WebRequestMethods.Ftp.MakeDirectory;
            using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
            {
                ftpRes.Close();
            }
        }

        public DateTime GetCreationTime(string path)
        {
            var uri = new Uri(path);
            Connect(uri);
            _ftpReq.Method = WebRequestMethods.Ftp.GetDateTimestamp;
            using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
            {
                var date = new DateTime();
                return date;
            }
        }

        public DateTime GetCreationTimeUtc(string path)
        {
            // DateTimeOffset treats an Unspecified or Local DateTime as device local time, so
            // UtcDateTime shifts it by the device offset.
            var dt = new DateTimeOffset(GetCreationTime(path));
            return dt.UtcDateTime;
        }

        /// <summary>
        /// Returns the server's modification time for a file; any error is logged and yields the
        /// default DateTime.
        /// </summary>
        public DateTime GetLastWriteTime(string path)
        {
            try
            {
                var uri = new Uri(path);
                Connect(uri);
                _ftpReq.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                using (var ftpRes = (FtpWebResponse)_ftpReq.GetResponse())
                {
                    return ftpRes.LastModified;
                }
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return new DateTime();
            }
        }

        public DateTime GetLastWriteTimeUtc(string path)
        {
            var dt = new DateTimeOffset(GetLastWriteTime(path));
            return dt.UtcDateTime;
        }

        /// <summary>
        /// Setting times is not offered by the FTP request methods used here, so both setters
        /// always throw NotSupportedException.
        /// </summary>
        public void SetCreationTime(string path, DateTime dt)
        {
            throw new NotSupportedException();
        }

        public void SetLastWriteTime(string path, DateTime dt)
        {
            throw new NotSupportedException();
        }
    }
}
