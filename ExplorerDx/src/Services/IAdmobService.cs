/*
 * Declares showing an ad and reading the last display time, which is nullable.
 */
using System;

namespace ExplorerDx.Services
{
	/// <summary>
	/// 広告サービスのインターフェースクラス
	/// </summary>
	public interface IAdmobService
	{
		void ShowAdmob();

		DateTimeOffset? LastDisplayTime();
	}
}
