/*
 * Declares a network availability check and forward and reverse host name lookups.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// ネットワークサービスのインターフェースクラス
	/// </summary>
	public interface INetworkService
	{
		bool IsNetworkAvailable();

		string[] GetIpAddress(string hostName);

		string GetHostName(string ipAddress);
	}
}
