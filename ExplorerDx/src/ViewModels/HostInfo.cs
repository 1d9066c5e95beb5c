using System;

namespace ExplorerDx.ViewModels
{
	/// <summary>
	/// A saved connection; Port is derived from Protocol unless set afterwards.
	/// </summary>
	public class HostInfo : ListInfo
	{
		public enum Protocols
		{
			SMB = 1,
			FTP = 2,
		}

		/// <summary>
		/// インデックス
		/// </summary>
		/// <value>The identifier.</value>
		public int ID { get; set; }

		/// <summary>
		/// inner variable.
		/// </summary>
		private Protocols _protocol;

		/// <summary>
		/// 通信プロトコル
		/// </summary>
		/// <value>The protocol.</value>
		public Protocols Protocol
		{
			get { return _protocol; }
			// Setting Protocol overwrites any custom Port with the default (SMB 445, FTP 21), so
			// assign Port after Protocol.
			set {
				_protocol = value;
				switch (_protocol)
				{
					case Protocols.SMB:
						Port = 445;
						break;
					case Protocols.FTP:
						Port = 21;
						break;
				}
			}
		}

		/// <summary>
		/// inner variable.
		/// </summary>
		private int _port;

		/// <summary>
		/// 通信ポート番号
		/// </summary>
		/// <value>The port.</value>
		public int Port
		{
			get { return _port; }
			set {
				_port = value;
			}
		}

		/// <summary>
		/// IPアドレス.
		/// </summary>
		#pragma warning disable CA1720
		public string IP { get; set; }

		/// <summary>
		/// ホスト名.
		/// </summary>
		#pragma warning restore CA1720
		public string HostName { get; set; }

		/// <summary>
		/// 接続のための認証情報
		/// </summary>
		public string UserName { get; set; }

		public string Password { get; set; }

		/// <summary>
		/// パッシブモードかどうか.
		/// </summary>
		public bool IsPassiveMode { get; set; }

		public bool IsEnableSsl { get; set; }

		/// <summary>
		/// ゲスト接続かどうか.
		/// </summary>
		public bool IsGuest { get; set; }

		/// <summary>
		/// URLプロパティ
		/// </summary>
		public string Url()
		{
			// Returns an empty string for any protocol value other than SMB or FTP.
			string url = string.Empty;

			switch (_protocol)
			{
				case Protocols.SMB:
					url = ToSMB();
					break;
				case Protocols.FTP:
					url = ToFTP();
					break;
			}

			return url;
		}

		/// <summary>
		/// FTPのプロトコルのURL文字列を返します。
		/// </summary>
		/// <returns>The ftp.</returns>
		private string ToFTP()
		{
			string ftpUrl = string.Empty;
			if (Port == 21)
			{
				ftpUrl = "ftp://" + HostName + "/";
			}
			else
			{
				ftpUrl = "ftp://" + HostName + ":" + Port.ToString() + "/";
			}
			return ftpUrl;
		}

		/// <summary>
		/// SMBのプロトコルのURL文字列を返します。
		/// </summary>
		/// <returns>The smb.</returns>
		private string ToSMB()
		{
			// SMB URLs use IP rather than HostName, and the port is never included.
			return "smb://" + IP + "/";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ExplorerDx.ViewModels.HostInfo"/> class.
		/// </summary>
		public HostInfo(int index, Protocols prot, string ip, string hostName, string userName, string password)
			: base()
		{
			Initialize(index, prot, ip, hostName, userName, password);
		}

		/// <summary>
		/// Initialize the specified protocol, ip, hostName, userName and password.
		/// </summary>
		/// <param name="prot">Protocol.</param>
		/// <param name="ip">Ip.</param>
		/// <param name="hostName">Host name.</param>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		private void Initialize(int index, Protocols prot, string ip, string hostName, string userName, string password)
		{
			IsDeleting = false;
			ID = index;
			// Must precede any Port assignment, since this setter resets Port.
			Protocol = prot;
			IP = ip;
			HostName = hostName;
			UserName = userName;
			Password = password;

			// A null or empty user name marks the host as a guest connection.
			if (String.IsNullOrEmpty(userName))
			{
				IsGuest = true;
			}
			else
			{
				IsGuest = false;
			}

			IsPassiveMode = false;
			IsEnableSsl = false;
		}

		public override string ToString()
		{
			// Comma-joined without escaping, so a comma in any field shifts the columns; the
			// password is included in plain text.
			var ret = $"{ID.ToString()},{Protocol},{Port},{IP},{HostName},{UserName},{Password},{IsPassiveMode},{IsGuest},{Url()},{IsEnableSsl}";
			return ret;
		}
	}
}
