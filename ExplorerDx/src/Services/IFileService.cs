/*
 * Extends the explorer contract with file content operations: appending and writing text, reading
 * lines or whole text, reading bytes, saving a stream to a path, logging and cache files.
 * WriteFile takes the app's own Models.Common.FileMode, not System.IO.FileMode, even though
 * System.IO is imported.
 */
using System.Text;
using System.IO;

namespace ExplorerDx.Services
{
	/// <summary>
	/// ファイルサービスのインターフェースクラス
	/// </summary>
	public interface IFileService : IExplorerService
	{
		void AppendAllText(string path, string contents, Encoding encoding);

		string[] ReadAllLines(string path);

		string ReadToEnd(string path, Encoding enc);

		void WriteFile(string path, string content, Models.Common.FileMode mode);

		void OutPutLog(string path, string err);

		byte[] GetBytesFromFile(string path);

		void DownloadFile(Stream stream, string path);

		void OutputCache(string fileName);

		void DeleteCache(string fileName);
	}
}
