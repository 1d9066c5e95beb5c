/*
 * Declares sharing a title, text and image bytes.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// 共有サービスのインターフェースクラス
	/// </summary>
	public interface ISharedService
	{
		void Show(string title, string text, byte[] image);
	}
}
