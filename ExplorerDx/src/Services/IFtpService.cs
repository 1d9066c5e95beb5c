/*
 * Extends the explorer contract with an FTP session that is opened from a HostInfo and closed with
 * DisConnect, covering uploads, downloads, listings and folder creation. Folder transfers are
 * tasks, while a single-file Download returns its local path through a ref argument.
 */
using ExplorerDx.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExplorerDx.Services
{
	/// <summary>
	/// Ftpサービスのインターフェースクラス
	/// </summary>
	public interface IFtpService : IExplorerService
	{
		void Connect(HostInfo hostInfo);

		void Upload(string localPath, string ftpFolderPath);

		void Download(string ftpFilePath, ref string downloadPath);

		Task UploadFolder(string localPath, string newPath);

		Task DownloadFolder(string oldPath, string newPath);

		List<FileInfo> GetFileInfoList(string path);

		void CreateDirectory(string path);

		string[] GetDirectories(string path);

		string[] GetFiles(string path);

		void DisConnect();
	}
}
