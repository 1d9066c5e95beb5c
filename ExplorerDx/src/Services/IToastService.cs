namespace ExplorerDx.Services
{
	/// <summary>
	/// トーストサービスのインターフェースクラス
	/// </summary>
	public interface IToastService
	{
		/// <summary>
		/// Shows a short, non-blocking message.
		/// </summary>
		void Show(string message);
	}
}
