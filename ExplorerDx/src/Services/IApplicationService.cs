/*
 * Declares returning a file path to an app, exiting, and starting apps by package name or by URI.
 */
using System;

namespace ExplorerDx.Services
{
	/// <summary>
	/// 外部アプリケーション連携サービスのインターフェースクラス
	/// </summary>
	public interface IApplicationService
	{
		void ReturnApp(string filePath);

		void Exit();

		void Start(string packageName);

		void Start(Uri uri);
	}
}
