/*
 * Declares queries for the executing assembly and app metadata: package name, URL scheme, version
 * name and code, Xamarin version and supported architectures.
 */
using System.Reflection;
using System.Collections.Generic;

namespace ExplorerDx.Services
{
	/// <summary>
	/// アセンブリサービスのインターフェースクラス
	/// </summary>
	public interface IAssemblyService
	{
		Assembly GetExecutingAssembly();

		string GetPackageName();

		string GetUrlSheme();

		string GetVersionName();

		int GetVersionCode();

		string GetXamarinVersion();

		List<string> GetSupportedArchitectures();
	}
}
