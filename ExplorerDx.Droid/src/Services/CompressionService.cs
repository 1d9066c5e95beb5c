/*
 * Extracts a zip archive into a folder named after the archive. It creates every directory an
 * entry needs and refuses any entry whose resolved path would land outside that folder. Entries
 * are written one by one, so a rejected or failing entry stops the extraction with the earlier
 * entries already on disk.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using ExplorerDx.Services;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.CompressionService))]
namespace ExplorerDx.Droid.Services
{
    public class CompressionService : ICompressionService
    {
        public void UnZip(string filePath, string folderPath)
        {
            //zipファイル名の直下のディレクトリにzip解凍する
            var defFolderPath = Path.GetFileNameWithoutExtension(filePath);
            // For example, "/sdcard/a.zip" extracted into "/sdcard/out" goes to "/sdcard/out/a".
            if (!folderPath.Contains(defFolderPath))
            {
                folderPath = folderPath + "/" + defFolderPath;
            }

            Directory.CreateDirectory(folderPath);

            var basePath = Path.GetFullPath(folderPath);
            // The trailing separator stops the prefix test in IsInsideFolder from accepting a
            // sibling such as "/sdcard/out/a2" when the base is "/sdcard/out/a".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            using (var archive = ZipFile.Open(filePath, ZipArchiveMode.Read, System.Text.Encoding.Default))
            {
                // Sorting by full name puts a folder entry like "d/" ahead of "d/x.txt".
                foreach (var entry in archive.Entries.OrderBy(e => e.FullName))
                {
                    var destinationPath = Path.Combine(folderPath, entry.FullName.Replace('/', Path.DirectorySeparatorChar));
                    // An entry such as "../b.txt" resolves to "/sdcard/out/b.txt", which lies
                    // above the base "/sdcard/out/a/", so it throws here.
                    if (!IsInsideFolder(basePath, destinationPath))
                    {
                        throw new IOException("Zip entry is outside of the target folder: " + entry.FullName);
                    }
                    if (entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(destinationPath);
                    }
                    else
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(destinationPath));
                        ExtractToFile(entry, destinationPath);
                    }
                }
            }
        }

        private static bool IsInsideFolder(string basePath, string path)
        {
            var fullPath = Path.GetFullPath(path);
            // The second test accepts the base folder itself, whose full path lacks the trailing
            // separator.
            return fullPath.StartsWith(basePath, StringComparison.Ordinal)
                || (fullPath + Path.DirectorySeparatorChar).Equals(basePath, StringComparison.Ordinal);
        }

        public void ExtractToFile(ZipArchiveEntry entry, string filePath)
        {
            // CreateNew throws an IOException if the file already exists, so extracting over
            // earlier output fails instead of overwriting it.
            using (var fileStream = File.Open(filePath, FileMode.CreateNew, FileAccess.Write))
            using (var entryStream = entry.Open())
            {
                entryStream.CopyTo(fileStream);
            }
        }
    }
}
