/*
 * Gives the app file operations on an SMB host through jcifs. SetHostInfo must come first, then
 * Logon, which builds the address and credentials and sets the flag that many of the other methods
 * check; Close clears all of this again. Path-based calls go through CreateSmbInstance, which
 * keeps one SmbFile in a field and reuses it while the path stays the same, so calls on one
 * instance must not overlap. Most of the work runs on a pool task that the calling thread waits
 * on. Errors come back as a ref message string, an empty download path or a thrown exception,
 * depending on the method.
 */
using Android.Views;
using ExplorerDx.Models;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using Jcifs;
using Jcifs.Smb;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Files = Java.IO;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.SmbService))]
namespace ExplorerDx.Droid.Services
{
    public class SmbService : ISmbService
    {
        /// <summary>
        /// Uni address.
        /// </summary>
        private Jcifs.UniAddress _domain;

        /// <summary>
        /// Authentication.
        /// </summary>
        private Jcifs.Smb.NtlmPasswordAuthentication _auth;

        /// <summary>
        /// Host info.
        /// </summary>
        private HostInfo _hostInfo;

        /// <summary>
        /// Smb file.
        /// </summary>
        private Jcifs.Smb.SmbFile _smbFile;

        /// <summary>
        /// Whether the remote host has been logged on to.
        /// </summary>
        private bool _isLogon;

        /// <summary>
        /// Generate a smb file instance.
        /// </summary>
        /// <param name="path"></param>
        private void CreateSmbInstance(string path)
        {
            // An equal path keeps the current SmbFile. Any other path disposes it and opens a new
            // one with the credentials from Logon, so each caller replaces the object that the
            // previous call used.
            if (_smbFile != null && _smbFile.Path == path)
                return;

            // メモリリーク対策（RenameTo後に更新しても一部のSMBサーバでエラーとなる）
            if (_smbFile != null) _smbFile.Dispose();

            _smbFile = new Jcifs.Smb.SmbFile(path, _auth);

            // キャッシュオフ（これを有効にしたらByte Will be Lostエラーが出た）
            _smbFile.UseCaches = false;
        }

        /// <summary>
        /// When this throws, the earlier host info stays in place.
        /// </summary>
        public void SetHostInfo(HostInfo hostInfo)
        {
            // Rejects any host whose protocol is not SMB.
            if (hostInfo == null || hostInfo.Protocol != HostInfo.Protocols.SMB)
                throw new Exception("Hostinfo is not set.");

            this._hostInfo = hostInfo;
        }

        /// <summary>
        /// Resolves the host address and authenticates on a pool task while the caller waits. err
        /// comes back empty on success or holds the exception message, and _isLogon records which
        /// of the two happened.
        /// </summary>
        public void Logon(ref string err)
        {
            if (_hostInfo == null)
                throw new Exception("Hostinfo is not set.");

            var task = new Task<string>(() =>
            {
                try
                {
                    _domain = UniAddress.GetByName(_hostInfo.IP);

                    // A guest host uses the jcifs anonymous credentials. Otherwise the IP serves
                    // as the domain for the NTLM user name and password.
                    if (_hostInfo.IsGuest)
                    {
                        _auth = NtlmPasswordAuthentication.Anonymous;
                    }
                    else
                    {
                        _auth = new NtlmPasswordAuthentication(
                            _hostInfo.IP, _hostInfo.UserName, _hostInfo.Password);
                    }

                    // _isLogon becomes true only if this session logon succeeds. Values already
                    // stored in _domain and _auth stay set after a failure.
                    SmbSession.Logon(_domain, _auth);

                    _isLogon = true;

                    return string.Empty;
                }
                catch (Exception ex)
                {
                    _isLogon = false;

                    Library.Utility.LogUtility.OutPutError(ex);

                    return ex.Message;
                }
            });

            // The lambda runs on a pool thread and Wait blocks the caller until it finishes, so
            // Logon behaves synchronously even though it uses a task.
            task.Start();
            task.Wait();

            err = task.Result;
        }

        /// <summary>
        /// Upload a file to the remote host.
        /// </summary>
        /// <param name="filePath">local path</param>
        /// <param name="uploadFolderPath">new path</param>
        /// <param name="err"></param>
        /// <returns></returns>
        public bool Upload(string filePath, string uploadFolderPath, ref string err)
        {
            // Upload does not check _isLogon itself. The Exists call below throws when the
            // instance is not logged on, and that exception, like any other here, is caught and
            // returned as err.
            var task = new Task<string>(() =>
            {
                try
                {
                    // Backslashes become slashes and a trailing slash is ensured before the local
                    // file name is added. For example, share\docs with local file /sdcard/a.txt
                    // gives share/docs/a.txt.
                    string upPath = uploadFolderPath.Replace("\\", "/");
                    if (!upPath.EndsWith("/")) upPath += "/";

                    upPath += Path.GetFileName(filePath);
                    string extension = Path.GetExtension(filePath);

                    // When there is a file with the same name, add a number at the end.
                    string tmp = upPath;
                    int sequence = 1;
                    // Each probe goes through Exists, so each one replaces the cached SmbFile.
                    while (Exists(tmp))
                    {
                        sequence = sequence + 1;
                        // For example, report.txt becomes report_2.txt, then report_3.txt, and
                        // report becomes report_2.
                        tmp = upPath.Substring(0, upPath.Length - extension.Length) + "_" + sequence + extension;
                    }
                    upPath = tmp;

                    string userSetting = string.Empty;
                    if (!_hostInfo.IsGuest)
                    {
                        // The user name is lowercased and placed with the password in the URL's
                        // user-info part. The output stream below is built from the URL alone,
                        // without _auth. A guest gets no user-info part.
                        userSetting = _hostInfo.UserName.ToLower() + ":" + _hostInfo.Password + "@";
                    }

                    string smbUrlUpPath = "smb://"
                        + userSetting
                        + this._hostInfo.IP
                        + "/" + upPath.Replace(_hostInfo.Url(), string.Empty).ToLower();

                    var fileInputSteam = new Files::FileInputStream(filePath);

                    Jcifs.Smb.SmbFileOutputStream fileOutputStream = new Jcifs.Smb.SmbFileOutputStream(smbUrlUpPath);

                    // Copies in 4 KB blocks until Read returns a count that is not positive, which
                    // marks the end of the stream.
                    byte[] buf = new byte[4096];
                    int len;
                    while ((len = fileInputSteam.Read(buf)) > 0)
                    {
                        fileOutputStream.Write(buf, 0, len);
                    }

                    fileOutputStream.Flush();

                    fileOutputStream.Close();
                    fileInputSteam.Close();

                    return string.Empty;
                }
                catch (Exception ex)
                {
                    Library.Utility.LogUtility.OutPutError(ex);

                    return ex.Message;
                }
            });

            task.Start();
            task.Wait();

            err = task.Result;

            // Success is judged only by an empty message.
            if (string.IsNullOrEmpty(err))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Upload a folder to the remote host.
        /// </summary>
        /// <param name="localPath"></param>
        /// <param name="newPath"></param>
        /// <returns></returns>
        public async Task UploadFolder(string localPath, string newPath)
        {
            // Mirrors a local folder tree onto the host depth-first: each subfolder is created and
            // filled before the folder's own files are sent. newPath must end with a slash,
            // because names are appended to it directly.
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            try
            {
                await Task.Run(() =>
                {
                    string err = string.Empty;

                    // Dig down firstly.
                    foreach (string d in Directory.GetDirectories(localPath))
                    {
                        string folderName = Path.GetFileName(d);
                        string createFolder = newPath + folderName + "/";

                        // create new folder.
                        Jcifs.Smb.SmbFile file = new Jcifs.Smb.SmbFile(createFolder, this._auth);
                        file.Mkdir();

                        // Wait blocks this pool thread on the child folder. A failure there comes
                        // out as an exception that also ends this level, so later subfolders and
                        // files are not sent.
                        this.UploadFolder(d, createFolder).Wait();
                    }

                    // second time upload files.
                    foreach (string f in Directory.GetFiles(localPath))
                    {
                        // A failed file's message is kept, so a later file's success does not
                        // hide it.
                        string fileErr = string.Empty;
                        if (!this.Upload(f, newPath, ref fileErr))
                            err = fileErr;
                    }

                    // Every file is tried first. Only then is the last failure message thrown; the
                    // catch below logs it and rethrows it to the awaiting caller.
                    if (!string.IsNullOrEmpty(err))
                        throw new Exception(err);
                });
            }
            catch (Exception ex)
            {
                Library.Utility.LogUtility.OutPutError(ex);

                throw;
            }
        }

        /// <summary>
        /// Download a folder and a file from the remote host.
        /// </summary>
        /// <param name="oldPath"></param>
        /// <param name="newPath"></param>
        /// <returns></returns>
        public async Task DownloadFolder(string oldPath, string newPath)
        {
            // Copies a remote folder tree into newPath, which must end with a slash. A file that
            // fails to download throws and ends the whole operation.
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            try
            {
                await Task.Run(() =>
                {
                    // jcifs expects folder URLs to end with a slash, so one is added before
                    // listing.
                    if (!oldPath.EndsWith("/"))
                        oldPath += "/";

                    // Create smb instance.
                    this.CreateSmbInstance(oldPath);

                    // Acquire all folders and files.
                    foreach (var f in _smbFile.ListFiles())
                    {
                        // The listing is taken once when the loop starts, so the recursive call,
                        // which replaces _smbFile, does not change what this loop visits.
                        if (f.IsDirectory)
                        {
                            // For folder.

                            // Skip names that do not denote a single child folder.
                            string folderName = f.Name.TrimEnd('/');
                            if (string.IsNullOrEmpty(folderName) || folderName == "." || folderName == ".."
                                || folderName.Contains("/"))
                                continue;

                            // Create folder.
                            string createFolder = newPath + f.Name + "/";
                            // CreateDirectory also succeeds when the folder already exists, so an
                            // existing local folder is reused.
                            Directory.CreateDirectory(createFolder);

                            // Download recursively.
                            DownloadFolder(f.Path, createFolder).Wait();
                        }
                        else if (f.IsFile)
                        {
                            // Download adds a numbered suffix instead of overwriting, and reports
                            // failure by leaving downPath empty.
                            string downPath = newPath;
                            this.Download(f.Path, ref downPath);
                            if (string.IsNullOrEmpty(downPath))
                                throw new Exception("Could not download " + f.Path);
                        }
                    }

                    return;
                });
            }
            catch (Exception ex)
            {
                Library.Utility.LogUtility.OutPutError(ex);

                throw;
            }
        }

        /// <summary>
        /// Download a file from the remote host.
        /// </summary>
        /// <param name="filePath">remote path</param>
        /// <param name="downloadPath">download path</param>
        public void Download(string filePath, ref string downloadPath)
        {
            // An empty downloadPath means the device's download folder from IDirectoryService. On
            // return, downloadPath holds the full local path written, or is empty after any
            // failure; failures are logged, not thrown.
            string dlPath = string.Empty;
            if (string.IsNullOrEmpty(downloadPath))
            {
                dlPath = Xamarin.Forms.DependencyService.Get<IDirectoryService>().GetDownloadPath();
            }
            else
            {
                dlPath = downloadPath;
            }

            var task = new Task<string>(() =>
            {
                try
                {
                    // Create a download directory.
                    var dir = Xamarin.Forms.DependencyService.Get<IDirectoryService>();
                    if (!dir.Exists(dlPath))
                        Xamarin.Forms.DependencyService.Get<IDirectoryService>().CreateDirectory(dlPath);

                    if (!dlPath.EndsWith("/"))
                        dlPath += "/";

                    // The local name is the text after the last slash of the remote path, for
                    // example a.txt from share/docs/a.txt.
                    dlPath += filePath.Substring(filePath.LastIndexOf("/") + 1);

                    var file = Xamarin.Forms.DependencyService.Get<IFileService>();

                    string extension = Path.GetExtension(dlPath);

                    // When there is a file with the same name, add a number at the end.
                    string tmpPath = dlPath;
                    int sequence = 1;
                    // Local names are numbered the same way Upload numbers remote ones, so an
                    // existing local file is not overwritten.
                    while (file.Exists(tmpPath))
                    {
                        sequence = sequence + 1;
                        tmpPath = dlPath.Substring(0, dlPath.Length - extension.Length) + "_" + sequence + extension;
                    }
                    dlPath = tmpPath;

                    // Get a file.
                    string userSetting = string.Empty;
                    if (!_hostInfo.IsGuest)
                    {
                        userSetting = _hostInfo.UserName.ToLower() + ":" + _hostInfo.Password + "@";
                    }
                    // As in Upload, the credentials go in the URL and the Url() text is removed.
                    // Here backslashes are turned into slashes after lowercasing.
                    var fileInputStream = new Jcifs.Smb.SmbFileInputStream("smb://"
                        + userSetting
                        + this._hostInfo.IP
                        + "/" + filePath.Replace(_hostInfo.Url(), string.Empty).ToLower().Replace("\\", "/"));

                    // On Android, the destination is a file.
                    var fileOutputStream = new Files.FileOutputStream(dlPath);
                    byte[] buf = new byte[4096];
                    int len;
                    while ((len = fileInputStream.Read(buf)) > 0)
                    {
                        fileOutputStream.Write(buf, 0, len);
                    }
                    fileOutputStream.Flush();

                    fileOutputStream.Close();
                    fileInputStream.Close();

                    return dlPath;
                }
                catch (Exception ex)
                {
                    Library.Utility.LogUtility.OutPutError(ex);

                    return string.Empty;
                }
            });

            task.Start();
            task.Wait();

            downloadPath = task.Result;
        }

        /// <summary>
        /// Check if the object exists.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Exists(string path)
        {
            // An authentication failure is logged and thrown to the caller.
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            // Any error other than an authentication failure counts as not existing, so a network
            // error also reads as false.
            var task = new Task<bool>(() =>
            {
                // Generate a smb object.
                this.CreateSmbInstance(path);

                try
                {
                    return _smbFile.Exists();
                }
                catch (SmbAuthException ex)
                {
                    Library.Utility.LogUtility.OutPutError(
                        ex.Message + System.Environment.NewLine + ex.StackTrace);

                    throw;
                }
                catch (Exception ex)
                {
                    Library.Utility.LogUtility.OutPutError(ex);

                    return false;
                }
            });

            task.Start();
            task.Wait();

            return task.Result;
        }

        /// <summary>
        /// Delete a object.
        /// </summary>
        /// <param name="path"></param>
        public void Delete(string path)
        {
            Delete(path, false);
        }

        /// <summary>
        /// Delete a object.
        /// </summary>
        /// <param name="path">remote path</param>
        /// <param name="recursive"></param>
        public void Delete(string path, bool recursive)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            // Blocks until the pool task ends. A failure reaches the caller wrapped in an
            // AggregateException.
            Task.Run(() =>
            {
                // Generate a smb object.
                this.CreateSmbInstance(path);

                // Delete.
                _smbFile.Delete();

                return;
            }).Wait();
        }

        public void Rename(string oldPath, string newPath, ref string err)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            // CreateSmbInstance runs outside the try, so a failure there leaves the task and
            // reaches the caller through Wait as an exception, not through err.
            var task = new Task<string>(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(oldPath);

                try
                {
                    var newFile = new Jcifs.Smb.SmbFile(newPath, _auth);

                    _smbFile.RenameTo(newFile);

                    return string.Empty;
                }
                catch (Exception ex)
                {
                    Library.Utility.LogUtility.OutPutError(ex);

                    return ex.Message;
                }
            });

            task.Start();
            task.Wait();

            err = task.Result;
        }

        public void Copy(string oldPath, string newPath, ref string err)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            var task = new Task<string>(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(oldPath);

                try
                {
                    var newFile = new Jcifs.Smb.SmbFile(newPath, _auth);

                    _smbFile.CopyTo(newFile);

                    return string.Empty;
                }
                catch (Exception ex)
                {
                    Library.Utility.LogUtility.OutPutError(ex);

                    return ex.Message;
                }
            });

            task.Start();
            task.Wait();

            err = task.Result;
        }

        public void Move(string oldPath, string newPath, ref string err)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            var task = new Task<string>(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(oldPath);

                try
                {
                    var newFile = new Jcifs.Smb.SmbFile(newPath, _auth);
                    // The source is deleted only after the copy succeeds. If the delete fails, the
                    // copy stays in place and err holds the message.
                    _smbFile.CopyTo(newFile);
                    _smbFile.Delete();

                    return string.Empty;
                }
                catch (Exception ex)
                {
                    Library.Utility.LogUtility.OutPutError(ex);

                    return ex.Message;
                }
            });

            task.Start();
            task.Wait();

            err = task.Result;
        }

        /// <summary>
        /// Open a file
        /// </summary>
        /// <param name="path"></param>
        /// <param name="err"></param>
        public void Open(string path, ref string err)
        {
            // Downloads to the default download folder first, then passes the resulting local path
            // to IFileService, whose result goes into err.
            try
            {
                string downloadPath = string.Empty;
                this.Download(path, ref downloadPath);

                Xamarin.Forms.DependencyService.Get<IFileService>().Open(downloadPath, ref err);
            }
            catch (Exception ex)
            {
                err = ex.Message;

                Library.Utility.LogUtility.OutPutError(ex);
            }
        }

        public void CreateDirectory(string path)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            Task.Run(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(path);

                // Create a directory.
                _smbFile.Mkdir();

                return;
            }).Wait();
        }

        public string[] GetDirectories(string path)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            var task = new Task<string[]>(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(path);

                var files = new List<string>();

                if (_smbFile.IsDirectory)
                {
                    foreach (var f in _smbFile.ListFiles())
                    {
                        if (f.IsDirectory)
                            files.Add(_smbFile.Path + f.Name.Replace("/", ""));
                    }

                    return files.ToArray();
                }

                return null;
            });

            task.Start();
            task.Wait();

            return task.Result;
        }

        public string[] GetFiles(string path)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            // Works like GetDirectories but for plain files, whose names are appended unchanged.
            // Null means path is not a folder.
            Task<string[]> task = new Task<string[]>(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(path);

                var dirs = new List<string>();

                if (_smbFile.IsDirectory)
                {
                    foreach (var f in _smbFile.ListFiles())
                    {
                        if (f.IsFile)
                        {
                            dirs.Add(_smbFile.Path + f.Name);
                        }
                    }

                    return dirs.ToArray();
                }

                return null;
            });

            task.Start();
            task.Wait();

            return task.Result;
        }

        /// <summary>
        /// Close.
        /// </summary>
        public void Close()
        {
            // After Close, Logon throws until SetHostInfo is called again, and every method that
            // checks the logon flag throws.
            if (_smbFile != null)
            {
                _smbFile.Dispose();
                _smbFile = null;
            }

            this._hostInfo = null;
            this._auth = null;
            this._domain = null;

            _isLogon = false;
        }

        /// <summary>
        /// Checks whether the file is hidden.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool IsHidden(string path)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            // Unlike the other queries, this runs on the calling thread instead of on a pool task.
            this.CreateSmbInstance(path);

            return _smbFile.IsHidden;
        }

        /// <summary>
        /// Get the time when the file was created.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public DateTime GetCreationTime(string path)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            var task = new Task<DateTime>(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(path);

                // The value is added as milliseconds to 1970-01-01 00:00, so 86,400,000 becomes
                // 1970-01-02 00:00. The resulting DateTime has unspecified kind.
                var binary = _smbFile.CreateTime();
                var ret = DateTime.ParseExact("1970/01/01", "yyyy/MM/dd", CultureInfo.InvariantCulture).AddMilliseconds(binary);

                return ret;
            });

            task.Start();
            task.Wait();

            return task.Result;
        }

        /// <summary>
        /// Get the time when the file was created.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public DateTime GetCreationTimeUtc(string path)
        {
            DateTime ret = GetCreationTime(path);

            // The value is already measured from the UTC epoch.
            return DateTime.SpecifyKind(ret, DateTimeKind.Utc);
        }

        /// <summary>
        /// Get the time when the file was last written.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public DateTime GetLastWriteTime(string path)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            var task = new Task<DateTime>(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(path);

                // Uses the same conversion as GetCreationTime, applied to the last-modified
                // milliseconds.
                var binary = _smbFile.LastModified;
                var ret = DateTime.ParseExact("1970/01/01", "yyyy/MM/dd", CultureInfo.InvariantCulture).AddMilliseconds(binary);

                return ret;
            });

            task.Start();
            task.Wait();

            return task.Result;
        }

        public DateTime GetLastWriteTimeUtc(string path)
        {
            DateTime ret = GetLastWriteTime(path);

            // Only relabels the kind as UTC; the clock value is unchanged.
            return DateTime.SpecifyKind(ret, DateTimeKind.Utc);
        }

        public void SetCreationTime(string path, DateTime dt)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            // The task is started without being waited on, so the method returns before the time
            // is written, and any error stays on the task.
            Task.Run(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(path);

                // Milliseconds since 1970-01-01 UTC, as the getters read them.
                _smbFile.SetCreateTime(new DateTimeOffset(dt.ToUniversalTime()).ToUnixTimeMilliseconds());
            });
        }

        public void SetLastWriteTime(string path, DateTime dt)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            Task.Run(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(path);

                // dt is converted to UTC first, and a DateTime of unspecified kind is treated as
                // local time. As with SetCreationTime, the method does not wait for the task.
                _smbFile.SetLastModified(new DateTimeOffset(dt.ToUniversalTime()).ToUnixTimeMilliseconds());
            });
        }

        /// <summary>
        /// Gets the capacity of the file.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public long GetSize(string path)
        {
            if (!_isLogon)
                throw new Exception("You are not logged on to the remote host.");

            var task = new Task<long>(() =>
            {
                // Generate a smb instance.
                this.CreateSmbInstance(path);

                // Returns the file's size in bytes as jcifs reports it.
                return _smbFile.Length();
            });

            task.Start();
            task.Wait();

            return task.Result;
        }
    }
}
