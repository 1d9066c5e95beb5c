/*
 * Declares generating a QR image of a given size as a stream, and decoding a value from image
 * bytes with an encoding name.
 */
using System.IO;

namespace ExplorerDx.Services
{
	/// <summary>
	/// zxingによるQRコード、バーコードサービスのインターフェースクラス
	/// </summary>
	public interface IZxingService
	{
		Stream GetQrImageStream(string qrText, int width, int height);

		string GetDecodedValue(byte[] image, string encodeString);
	}
}
