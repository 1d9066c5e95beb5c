/*
 * Declares clipboard access: copying text under a title and pasting text back.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// クリップボード操作サービスのインターフェースクラス
	/// </summary>
	public interface IClipBoardService
	{
		string Paste();

		void Copy(string title, string target);
	}
}
