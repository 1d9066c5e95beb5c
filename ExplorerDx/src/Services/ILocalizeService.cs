/*
 * Declares reading the current culture and setting the app locale from a CultureInfo.
 */
using System.Globalization;

namespace ExplorerDx.Services
{
	/// <summary>
	/// ローカライズサービスのインターフェースクラス
	/// </summary>
	public interface ILocalizeService
	{
		CultureInfo GetCurrentCultureInfo();

		void SetLocale(CultureInfo ci);
	}

}
