/*
 * Declares a DNS lookup that takes a byte query type and a server and port, and returns string
 * results.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// DNS問い合わせサービスのインターフェースクラス
	/// </summary>
	public interface IDnsService
	{
		string[] Lookup(string hostOrAddress, byte qType, string dnsServer, int dnsPort);
	}
}
