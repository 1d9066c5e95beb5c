/*
 * Declares image helpers: saving bytes to disk with the error and saved path returned by ref, the
 * DCIM folder path, opening the gallery, and a downscaled stream.
 */
using System.IO;

namespace ExplorerDx.Services
{
    /// <summary>
    /// 画像サービスのインターフェースクラス
    /// </summary>
    public interface IImageService
	{
		void SaveToDisk(string filename, byte[] imageData, ref string err, ref string returnPath);

		string GetDcimFolderPath();

		void ShowImageGallery();

		Stream GetShrinkedStream(string filePath, int width, int height);
	}
}
