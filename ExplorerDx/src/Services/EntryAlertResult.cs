/*
 * Holds an input alert's outcome: pressed button title, entered text, checkbox state.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// 入力アラートの戻り値
	/// </summary>
	public class EntryAlertResult
	{
		public string PressedButtonTitle { get; set; }

		public string InputText { get; set; }

		public bool IsChecked { get; set; }
	}
}
