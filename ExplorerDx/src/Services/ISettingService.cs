/*
 * Declares persisting SettingsInfo: a check for whether saving is possible, saving, and reading
 * the settings back.
 */
using System.Xml.Serialization;
using ExplorerDx.ViewModels;

namespace ExplorerDx.Services
{
	/// <summary>
	/// 設定保存サービスのインターフェースクラス
	/// </summary>
	public interface ISettingService
	{
		bool CanSave();

		void Save(SettingsInfo setInfo);

		SettingsInfo GetSettings();
	}
}
