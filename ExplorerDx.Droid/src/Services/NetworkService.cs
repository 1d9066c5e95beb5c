/*
 * Answers basic network questions for the shared code. It checks whether a connection is up
 * through ConnectivityManager network info, and does forward and reverse DNS lookups through
 * System.Net.Dns. Lookup failures of type SocketException are logged and turned into null or an
 * empty string, while other exceptions propagate.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Android.Net;
using ExplorerDx.Droid.Models;
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using Environment = System.Environment;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.NetworkService))]
namespace ExplorerDx.Droid.Services;

/// <summary>
/// ネットワーク関連の機能を提供するクラス。
/// </summary>
public class NetworkService : INetworkService
{
    /// <summary>
    /// ネットワークの利用可能確認。
    /// </summary>
    /// <returns>true : ネットワーク利用可能、false : ネットワーク未接続</returns>
    public bool IsNetworkAvailable()
    {
        var connectivityManager/*ConnectivityManager*/ = Forms.Context.GetSystemService(global::Android.Content.Context.ConnectivityService) as global::Android.Net.ConnectivityManager;

        // The checks run in order: the active network, then Wi-Fi, then mobile, and the first
        // match returns true. The mobile network counts only when it is roaming as well as
        // connected.
        var networkInfo/*NetworkInfo*/ = connectivityManager.ActiveNetworkInfo;
        if (networkInfo != null && networkInfo.IsConnected) return true;

        if (connectivityManager.GetNetworkInfo(ConnectivityType.Wifi)?.IsConnected == true) return true;

        var mobileInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
        if (mobileInfo != null && mobileInfo.IsRoaming && mobileInfo.IsConnected) return true;

        return false;
    }

    /// <summary>
    /// IPアドレスの取得。
    /// </summary>
    /// <param name="hostName">ホスト名。</param>
    /// <returns>IPアドレス。</returns>
    public string[] GetIpAddress(string hostName)
    {
        try
        {
            // Every address the host resolves to is returned as text, in resolver order, with no
            // address family filter applied.
            var addresses = Dns.GetHostEntry(hostName).AddressList;
            var list = new List<string>();
            for (var i = 0; i < addresses.Length; i++)
            {
                list.Add(addresses[i].ToString());
            }

            return list.ToArray();
        }
        catch (SocketException ex)
        {
            LogUtility.OutPutError(ex);
            return null;
        }
    }

    /// <summary>
    /// ホスト名の取得。
    /// </summary>
    /// <param name="ipAddress">IPアドレス。</param>
    /// <returns>ホスト名。</returns>
    public string GetHostName(string ipAddress)
    {
        try
        {
            // This is a reverse lookup. A SocketException yields an empty string rather than the
            // null that GetIpAddress returns.
            return Dns.GetHostEntry(ipAddress).HostName;
        }
        catch (SocketException ex)
        {
            LogUtility.OutPutError(ex);
            return string.Empty;
        }
    }
}
