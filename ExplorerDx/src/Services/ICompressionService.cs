/*
 * Declares ZIP extraction, either of a whole archive into a folder or of a single entry into a
 * file.
 */
using System.IO.Compression;

namespace ExplorerDx.Services
{
	/// <summary>
	/// 圧縮系サービスのインターフェースクラス
	/// </summary>
	public interface ICompressionService
	{
		void UnZip(string filePath, string folderPath);

		void ExtractToFile(ZipArchiveEntry entry, string filePath);
	}
}
