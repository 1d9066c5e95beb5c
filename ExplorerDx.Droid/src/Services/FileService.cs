/*
 * Implements the app's file and explorer service contracts on Android, mostly as thin wrappers
 * over System.IO, with Java.IO used for log appending and cache files. Copy, Move and Rename catch
 * any exception, log it through LogUtility and put its message in the ref err argument instead of
 * throwing. Open does the same only for ActivityNotFoundException. GetSize turns failures into 0,
 * and the other members let exceptions reach the caller. Open gets a MIME type from GetMimeType
 * and hands the file to another app through an intent.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Webkit;
using AndroidX.Core.Content;
using ExplorerDx.Library.Utility;
using static ExplorerDx.Models.Common;
using Java.IO;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.FileService))]
namespace ExplorerDx.Droid.Services
{
    public class FileService : ExplorerDx.Services.IFileService, ExplorerDx.Services.IExplorerService
    {
        #region FileCommand

        public bool Exists(string filePath)
        {
            return System.IO.File.Exists(filePath);
        }
        public void Delete(string filePath)
        {
            System.IO.File.Delete(filePath);
        }

        public void Delete(string filePath, bool recursive)
        {
            System.IO.File.Delete(filePath);
        }

        /// <summary>
        /// newName has no extension; the old extension is kept, so renaming /a/b/x.txt to y gives
        /// /a/b/y.txt.
        /// </summary>
        public void Rename(string oldPath, string newName, ref string err)
        {
            try
            {
                string newPath = Path.GetDirectoryName(oldPath);
                string extention = Path.GetExtension(oldPath);
                // A trailing slash is added before joining, because the directory name is returned
                // without one.
                if (!newPath.EndsWith("/"))
                {
                    newPath += "/";
                }
                System.IO.File.Move(oldPath, newPath + newName + extention);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                // ログ出力
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// newPath is a target directory and the source file name is appended, so copying /a/x.txt
        /// to /b writes /b/x.txt; an existing target makes File.Copy throw, and that ends up in
        /// err.
        /// </summary>
        public void Copy(string oldPath, string newPath, ref string err)
        {
            try
            {
                if (!newPath.EndsWith("/"))
                {
                    newPath += "/";
                }
                newPath += System.IO.Path.GetFileName(oldPath);

                System.IO.File.Copy(oldPath, newPath);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                // ログ出力
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// Same path building as Copy: the file keeps its name and moves into the newPath
        /// directory.
        /// </summary>
        public void Move(string oldPath, string newPath, ref string err)
        {
            try
            {
                if (!newPath.EndsWith("/"))
                {
                    newPath += "/";
                }

                newPath += System.IO.Path.GetFileName(oldPath);

                System.IO.File.Move(oldPath, newPath);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                // ログ出力
                LogUtility.OutPutError(ex);
            }
        }

        /// <summary>
        /// Builds an intent so that another installed app can open or receive the file; err is set
        /// only when no activity can handle it.
        /// </summary>
        public void Open(string filePath, ref string err)
        {
            try
            {
                Intent intent = new Intent();
                string mimeType = GetMimeType(filePath);
                string fileType = Path.GetExtension(filePath.ToLower()).Replace(".", "");

                // These extensions are forced to text/plain, so source and config files open in a
                // text viewer even where MimeTypeMap gives another type or none.
                if (new string[] { "log", "config", "cfg", "plist", "md", "m", "vb", "java", "cs", "sh", "h", "c", "js", "vbs", "css", "xml", "xaml", "axml", "bat", "dat", "vbproj", "csproj", "sln", "user" }.Contains(fileType.ToLower()))
                {
                    mimeType = "text/plain";
                }

                // With no known type, the file is offered through a send action with a wildcard
                // type rather than a view action.
                if (string.IsNullOrEmpty(mimeType))
                {
                    mimeType = "*/*";
                    intent.SetAction(Intent.ActionSend);
                }
                else {
                    intent.SetAction(Intent.ActionView);
                }
                Java.IO.File contentFileUri = new Java.IO.File(filePath);
                Android.Net.Uri uri = null;
                // Below Android N a plain file URI is used; from N on the URI comes from the
                // FileProvider whose authority is the package name plus .fileprovider, so that
                // provider must be declared for Open to work.
                if (Build.VERSION.SdkInt < BuildVersionCodes.N)
                {
                    uri = Android.Net.Uri.FromFile(contentFileUri);
                }
                else
                {
                    uri = FileProvider.GetUriForFile(Models.Forms.Context,
                        Models.Forms.Context.PackageName + ".fileprovider", contentFileUri);
                }

                intent.SetDataAndType(uri, mimeType);
                // NewTask is needed because the activity is started from a context that may not be
                // an activity; the grant flags let the receiving app read and write the content
                // URI.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);
                Models.Forms.Context.StartActivity(intent);
            }
            catch (ActivityNotFoundException ex)
            {
                err = ex.Message;
                // ログ出力
                LogUtility.OutPutError(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Lowercases the extension and strips the dot, so Report.PDF looks up pdf. A file with no
        /// extension yields an empty string; an unknown extension yields whatever MimeTypeMap
        /// returns, which can be null. Open handles both through IsNullOrEmpty.
        /// </summary>
        private static string GetMimeType(string filePath)
        {
            string fileType = Path.GetExtension(filePath.ToLower()).Replace(".", "");
            string mimeType = string.Empty;
            if (!string.IsNullOrEmpty(fileType))
            {
                mimeType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(fileType);
            }

            return mimeType;
        }

        /// <summary>
        /// Tests only the Hidden bit of the attribute flags; the other attributes are ignored.
        /// </summary>
        public bool IsHidden(string path)
        {
            FileAttributes attributes = System.IO.File.GetAttributes(path);
            if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                return true;
            }
            return false;
        }

        public DateTime GetCreationTime(string filePath)
        {
            return System.IO.File.GetCreationTime(filePath);
        }

        public DateTime GetCreationTimeUtc(string filePath)
        {
            return System.IO.File.GetCreationTimeUtc(filePath);
        }

        public DateTime GetLastWriteTime(string filePath)
        {
            return System.IO.File.GetLastWriteTime(filePath);
        }

        public DateTime GetLastWriteTimeUtc(string filePath)
        {
            return System.IO.File.GetLastWriteTimeUtc(filePath);
        }

        public void SetCreationTime(string path, DateTime dt)
        {
            System.IO.File.SetCreationTime(path, dt);
        }

        public void SetLastWriteTime(string path, DateTime dt)
        {
            System.IO.File.SetLastWriteTime(path, dt);
        }

        /// <summary>
        /// A missing or unreadable file returns 0, the same as an empty file, so callers cannot
        /// tell the two apart.
        /// </summary>
        public long GetSize(string filePath)
        {
            try
            {
                FileInfo fInfo = new FileInfo(filePath);
                // ファイルサイズを取得
                long fileSize = fInfo.Length;
                return fileSize;
            }
            catch
            {
                // 失敗したら0
                return 0;
            }
            finally
            {
            }
        }

        public void AppendAllText(string path, string contents, Encoding encoding)
        {
            System.IO.File.AppendAllText(path, contents, encoding);
        }

        public byte[] GetBytesFromFile(string path)
        {
            return System.IO.File.ReadAllBytes(path);
        }

        public string[] ReadAllLines(string path)
        {
            return System.IO.File.ReadAllLines(path);
        }

        public string ReadToEnd(string path, Encoding enc)
        {
            StreamReader sr = new StreamReader(path, enc);
            string str = sr.ReadToEnd();
            sr.Close();

            return str;
        }

        /// <summary>
        /// The app's own FileMode enum is cast by its underlying value to System.IO.FileMode, so
        /// its members must keep matching values. WriteLine adds a line break after content.
        /// </summary>
        public void WriteFile(string path, string content, ExplorerDx.Models.Common.FileMode mode)
        {
            var fstream = new System.IO.FileStream(path, (System.IO.FileMode)mode);

            System.IO.StreamWriter sw = new System.IO.StreamWriter(fstream);
            //出力ファイルに追加書き込み
            sw.WriteLine(content);

            //StreamWriter を閉じる
            sw.Close();
            fstream.Close();
        }

        public void OutPutLog(string path, string err)
        {
            // The true argument opens the file for appending, so each call adds one entry and its
            // line break to the end of the log.
            var fw = new Java.IO.FileWriter(path, true);
            var bw = new Java.IO.BufferedWriter(fw);
            bw.Write(err);
            bw.NewLine();
            bw.Close();
            fw.Close();
        }

        /// <summary>
        /// Copies the stream into the file in 4096-byte chunks until Read returns 0;
        /// FileMode.Create replaces any existing file.
        /// </summary>
        public void DownloadFile(Stream stream, string path)
        {
            var fw = new System.IO.FileStream(path, System.IO.FileMode.Create, FileAccess.Write);

            // バッファ
            var buffer = new byte[4096];
            // 読み込んだデータ
            int readLength = 0;

            // バッファにデータを読み込む
            while ((readLength = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                // バッファのデータをファイルに書き込む
                fw.Write(buffer, 0, readLength);
            }

            // ストリームをフラッシュに書き出す
            fw.Flush();

            // 書き込みが完了したらすぐにファイルを閉じる
            fw.Close();
            // The input stream is closed here as well, so the caller must not use it after this
            // call.
            stream.Close();
        }

        /// <summary>
        /// Creates an empty file in the app's external cache directory; CreateNewFile leaves an
        /// existing file as it is.
        /// </summary>
        public void OutputCache(string fileName)
        {
            var cacheFile = new Java.IO.File(Models.Forms.Context.ExternalCacheDir, fileName);
            cacheFile.CreateNewFile();
        }

        /// <summary>
        /// Removes the cache file created by OutputCache; the boolean result of Delete is not
        /// checked.
        /// </summary>
        public void DeleteCache(string fileName)
        {
            var cacheFile = new Java.IO.File(Models.Forms.Context.ExternalCacheDir, fileName);
            cacheFile.Delete();
        }
        #endregion
    }
}
