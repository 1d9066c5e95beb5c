/*
 * Extends the explorer contract with an SMB session: host info is supplied through SetHostInfo,
 * Logon reports errors by ref, and Close ends it. Upload returns a bool plus an error message,
 * folder transfers are tasks, and Download returns its path by ref.
 */
using ExplorerDx.ViewModels;
using System.Threading.Tasks;

namespace ExplorerDx.Services
{
	public interface ISmbService : IExplorerService
	{
		void SetHostInfo(HostInfo hostInfo);

		void Logon(ref string err);

		bool Upload(string filePath, string uploadFolderPath, ref string err);

		Task UploadFolder(string localPath, string newPath);

		void Download(string filePath, ref string downloadPath);

		Task DownloadFolder(string localPath, string newPath);

		void Close();

		void CreateDirectory(string path);

		string[] GetFiles(string path);

		string[] GetDirectories(string path);
	}
}
