/*
 * Declares showing a dialer for a number with a display name.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// 通話サービスのインターフェースクラス
	/// </summary>
	public interface IPhoneService
	{
		void Show(string dialNumber, string displayName);
	}
}
