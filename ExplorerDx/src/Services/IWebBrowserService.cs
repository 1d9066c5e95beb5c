/*
 * Declares opening a URI in a web browser, with an error string passed by value.
 */
using System;

namespace ExplorerDx.Services
{
	/// <summary>
	/// WebBrowser提供サービスのインターフェースクラス
	/// </summary>
	public interface IWebBrowserService
	{
		void Open(Uri uri, string err);
	}
}
