/*
 * Extends the shared explorer contract with directory operations: standard folder paths, creation,
 * listing files and subfolders with optional patterns, and sizing. GetDirectoryInfo and
 * CreateDirectory return object, and GetSize adds an object overload beside the inherited string
 * one.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// ディレクトリサービスのインターフェースクラス
	/// </summary>
	public interface IDirectoryService :IExplorerService
	{
		string GetSdPath();

		string GetDocumentPath();

		string GetDownloadPath();

		string GetCachePath();

		object CreateDirectory(string path);

		string[] GetFiles(string path);

		string[] GetFiles(string path, string patern);

		string[] GetDirectories(string path);

		string[] GetDirectories(string path, string patern);

		string GetFolderPath(int specialFolder);

		long GetSize(object directoryInfo);

		object GetDirectoryInfo(string path);
	}
}
