/*
 * Declares a text-entry dialog with title, message, default text and buttons, returning its result
 * asynchronously; password masking and a checkbox are optional.
 */
using System.Threading.Tasks;

namespace ExplorerDx.Services
{
	/// <summary>
	/// 入力ダイアログサービスのインターフェースクラス
	/// </summary>
	public interface IEntryAlertService
	{
		Task<EntryAlertResult> Show(
			string title,
			string message,
			string defaultInputText,
			string accepte,
			string cancel,
			bool isPassword = false,
			bool isChecked = true,
			string checkboxMessage = "");
	}
}
