/*
 * Builds one FileInfo entry for a path and appends it to the caller's list, using the explorer
 * service for timestamps, size and the hidden flag. The icon path is a fixed folder image unless
 * isFile is set. If any service call throws, an entry is still built, marked hidden, and the two
 * out strings carry the resource message and the exception text.
 */
using System;
using System.Collections.ObjectModel;
using static ExplorerDx.Models.Common;
using ExplorerDx.Models.Converter;
using ExplorerDx.Resources;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;

namespace ExplorerDx.Models
{
    /// <summary>
    /// ユーティリティクラス
    /// </summary>
    public static class ExplorerUtility
    {
        /// <summary>
        /// ファイルリストの情報をセットする
        /// </summary>
        /// <param name="service">エクスプローラーサービス</param>
        /// <param name="type">ファイルシステムの種類</param>
        /// <param name="list">ファイルリスト</param>
        /// <param name="file">ファイルパス</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="size">ファイルサイズ</param>
        /// <param name="isFile">ファイルかどうか</param>
        /// <param name="errMsg1">エラーメッセージ1(リソース)</param>
        /// <param name="errMsg2">エラーメッセージ2(詳細)</param>
        public static void SetFileList(IExplorerService service, FileSystemType type, ObservableCollection<FileInfo> list, string file, string fileName, decimal size, bool isFile, out string errMsg1, out string errMsg2)
        {
            errMsg1 = String.Empty;
            errMsg2 = String.Empty;
            // Current time is the fallback kept when a service call throws before these are
            // overwritten.
            var creationTime = DateTime.Now;
            var lastWriteTime = DateTime.Now;
            FileInfo fileInfo = null;
            //フォルダーの場合
            var images = "ExplorerDx.Resources.Images.FolderIcon.png";
            if (isFile)
            {
                //ファイルの場合
                images = ImgConverter.GetImagePath(fileName);
            }
            try
            {
                creationTime = service.GetCreationTime(file);
                lastWriteTime = service.GetLastWriteTime(file);
                // Only a size of 0 triggers a lookup, so a nonzero caller value is kept, and a
                // zero-byte file is queried again.
                if (size == 0)
                {
                    size = service.GetSize(file);
                }
                fileInfo = new FileInfo(type, images, file, fileName, isFile, size, creationTime, lastWriteTime);
                fileInfo.IsHidden = service.IsHidden(file);
            }
            catch (Exception e)
            {
                //フォルダーやファイルがアクセスを拒否された場合
                errMsg1 = AppResources.UnauthorizedAccessException;
                errMsg2 = e.Message;
                // Values read before the failure are kept; for example, if GetLastWriteTime
                // throws, creationTime is real while lastWriteTime stays at the fallback time.
                fileInfo = new FileInfo(type, images, file, fileName, isFile, size, creationTime, lastWriteTime);
                fileInfo.IsHidden = true;
            }
            // Reached after either path, so a failed path still appears in the list.
            list.Add(fileInfo);
        }
    }
}
