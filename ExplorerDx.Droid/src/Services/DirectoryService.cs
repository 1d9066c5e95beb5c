/*
 * Implements directory operations for shared code on top of System.IO: well-known folder paths,
 * existence, rename, recursive copy, move, listing, recursive size, attributes and timestamps. The
 * path getters return an empty string when the platform call throws. Rename, Copy and Move report
 * failure by writing the exception message to err instead of throwing. Open always throws.
 */
using System;
using System.IO;
using Android.App;
using Android.OS;
using ExplorerDx.Library.Utility;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.DirectoryService))]
namespace ExplorerDx.Droid.Services
{
    public class DirectoryService : ExplorerDx.Services.IDirectoryService, ExplorerDx.Services.IExplorerService
    {
        public string GetSdPath()
        {
            try
            {
                return Android.OS.Environment.ExternalStorageDirectory.Path;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public string GetDocumentPath()
        {
            try
            {
                return Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public string GetDownloadPath()
        {
            try
            {
                string path = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath;
                return path;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public string GetCachePath()
        {
            try
            {
                return ExplorerDx.Droid.Models.Forms.Context.ExternalCacheDir.AbsolutePath;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public bool Exists(string path)
        {
            return new Java.IO.File(path, "").Exists();
        }

        public void Delete(string path)
        {
            System.IO.Directory.Delete(path);
        }
        public void Delete(string path, bool recursive)
        {
            System.IO.Directory.Delete(path, recursive);
        }

        //名前変更
        public void Rename(string oldPath, string newName, ref string err)
        {
            try
            {
                // The trailing slash is dropped first so that LastIndexOf finds the parent's
                // slash. For example, "/sdcard/a/b/" renamed to "c" moves to "/sdcard/a/c".
                if (oldPath.EndsWith("/"))
                {
                    oldPath = oldPath.Substring(0, oldPath.Length - 1);
                }
                var currentPath = oldPath.Substring(0, oldPath.LastIndexOf("/") + 1);

                System.IO.Directory.Move(oldPath, currentPath + newName);
            }
            catch (Exception e)
            {
                err = e.Message;
            }
        }

        //コピー
        public void Copy(string oldPath, string newPath, ref string err)
        {
            try
            {
                // An empty destination returns without setting err.
                if (string.IsNullOrEmpty(newPath))
                {
                    return;
                }
                if (!newPath.EndsWith("/"))
                {
                    newPath += "/";
                }
                // The target folder is created only when missing, and then it takes the source
                // folder's attributes. A target that already exists keeps its own attributes.
                if (Directory.Exists(newPath) == false)
                {
                    CreateDirectory(newPath);
                    File.SetAttributes(newPath, File.GetAttributes(oldPath));
                }
                string[] files = Directory.GetFiles(oldPath);
                foreach (string file in files)
                {
                    // Files already at the target are overwritten.
                    File.Copy(file, newPath + Path.GetFileName(file), true);
                }
                string[] dirs = Directory.GetDirectories(oldPath);
                foreach (var dir in dirs)
                {
                    // Each recursive call has its own catch, so a failure in one subfolder sets
                    // err while the remaining subfolders are still copied.
                    this.Copy(dir, newPath + Path.GetFileName(dir), ref err);
                }
            }
            catch (Exception e)
            {
                err = e.Message;
            }
        }
        //名前を変更して移動　
        public void Move(string oldPath, string newPath, ref string err)
        {
            try
            {
                if (!newPath.EndsWith("/"))
                {
                    newPath += "/";
                }
                System.IO.Directory.Move(oldPath, newPath);
            }
            catch (Exception e)
            {
                err = e.Message;
            }
        }

        public void Open(string path, ref string err)
        {
            throw new Exception("can't use method.");
        }

        /// <summary>
        /// Returns the created DirectoryInfo typed as object. An existing folder is returned
        /// without error.
        /// </summary>
        public System.Object CreateDirectory(string path)
        {
            return System.IO.Directory.CreateDirectory(path);
        }
        public string[] GetFiles(string path)
        {
            return System.IO.Directory.GetFiles(path);
        }
        public string[] GetFiles(string path, string patern)
        {
            return System.IO.Directory.GetFiles(path, patern);
        }
        public string[] GetDirectories(string path)
        {
            return System.IO.Directory.GetDirectories(path);
        }
        public string[] GetDirectories(string path, string patern)
        {
            return System.IO.Directory.GetDirectories(path, patern);
        }

        public bool StopCalcDirSize { get; set; }

        /// <summary>
        /// Sums file lengths in this folder and recursively below it. directoryInfo must be a
        /// System.IO.DirectoryInfo; otherwise the cast throws and 0 is returned.
        /// </summary>
        public long GetSize(System.Object directoryInfo)
        {
            try
            {
                long size = 0;
                var dirInfo = (System.IO.DirectoryInfo)directoryInfo;

                // 自身フォルダのファイルサイズ取得
                System.IO.FileInfo[] files = dirInfo.GetFiles();
                foreach (System.IO.FileInfo file in files)
                {
                    size += file.Length;
                }

                // サブフォルダのファイルサイズ取得
                System.IO.DirectoryInfo[] childDirs = dirInfo.GetDirectories();
                foreach (System.IO.DirectoryInfo childDirInfo in childDirs)
                {
                    // A subfolder that cannot be read contributes 0 through its own catch; for
                    // example, files of 100 and 200 bytes plus an unreadable subfolder give 300. A
                    // failure listing this folder returns 0 for all of it.
                    size += GetSize(childDirInfo);
                }
                return size;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds a DirectoryInfo and defers to the object overload.
        /// </summary>
        public long GetSize(string path)
        {
            var dirInfo = new System.IO.DirectoryInfo(path);
            return GetSize(dirInfo);
        }

        public bool IsHidden(string path)
        {
            var fileAttrs = File.GetAttributes(path);
            // Hidden is tested as a flag because other attribute bits may be set along with it.
            if ((fileAttrs & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
            {
                return true;
            }
            return false;
        }

        public DateTime GetCreationTime(string path)
        {
            return System.IO.Directory.GetCreationTime(path);
        }

        public DateTime GetCreationTimeUtc(string path)
        {
            return System.IO.Directory.GetCreationTimeUtc(path);
        }

        public DateTime GetLastWriteTime(string path)
        {
            return System.IO.Directory.GetLastWriteTime(path);
        }

        public DateTime GetLastWriteTimeUtc(string path)
        {
            return System.IO.Directory.GetLastWriteTimeUtc(path);
        }
        public void SetCreationTime(string path, DateTime dt)
        {
            System.IO.Directory.SetCreationTime(path, dt);
        }
        public void SetLastWriteTime(string path, DateTime dt)
        {
            System.IO.Directory.SetLastWriteTime(path, dt);
        }
        public Object GetDirectoryInfo(string path)
        {
            var info = new System.IO.DirectoryInfo(path);
            return info;
        }
        public string GetFolderPath(int specialFolder)
        {
            try
            {
                // specialFolder is cast to Environment.SpecialFolder, and any failure gives an
                // empty string.
                var path = System.Environment.GetFolderPath((System.Environment.SpecialFolder)specialFolder);
                return path;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
