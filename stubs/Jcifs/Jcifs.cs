// Replacement for Jcifs, the SMB client SmbService uses, handing on to the served SMBLibrary
// client. Jcifs' meanings hold: smb://[user:pass@]host/share/path URLs, directory names end in
// "/", smb://host/ lists the shares, times are milliseconds since 1970, and a refused logon
// throws SmbAuthException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using SMBLibrary;
using SMBLibrary.Client;
using FileAttributes = SMBLibrary.FileAttributes;

namespace Jcifs
{
    public class UniAddress : Java.Lang.Object
    {
        private UniAddress(IPAddress address)
        {
            Address = address;
        }

        internal IPAddress Address { get; }

        public static UniAddress GetByName(string hostname)
        {
            if (IPAddress.TryParse(hostname, out var ip))
                return new UniAddress(ip);
            // Only DNS is asked, and only its first IPv4 address is kept. A failed lookup throws a
            // plain IOException, whereas jcifs also tries NetBIOS name resolution and throws
            // UnknownHostException.
            var address = Dns.GetHostAddresses(hostname).FirstOrDefault(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
            if (address == null)
                throw new Java.IO.IOException("Unknown host: " + hostname);
            return new UniAddress(address);
        }
    }
}

namespace Jcifs.Smb
{
    public class SmbException : Java.IO.IOException
    {
        public SmbException(string message) : base(message)
        {
        }

        internal static void Check(NTStatus status, string what)
        {
            if (status == NTStatus.STATUS_SUCCESS)
                return;
            if (status == NTStatus.STATUS_LOGON_FAILURE || status == NTStatus.STATUS_ACCESS_DENIED || status == NTStatus.STATUS_ACCOUNT_DISABLED)
                throw new SmbAuthException(what + ": " + status);
            throw new SmbException(what + ": " + status);
        }
    }

    public class SmbAuthException : SmbException
    {
        public SmbAuthException(string message) : base(message)
        {
        }
    }

    public class NtlmPasswordAuthentication : Java.Lang.Object
    {
        public NtlmPasswordAuthentication(string domain, string username, string password)
        {
            // Null parts become empty strings here, whereas jcifs substitutes its configured
            // default domain, user name and password.
            Domain = domain ?? string.Empty;
            Username = username ?? string.Empty;
            Password = password ?? string.Empty;
        }

        public static NtlmPasswordAuthentication Anonymous { get; } = new NtlmPasswordAuthentication("", "", "");

        public string Domain { get; }
        public string Username { get; }
        public string Password { get; }
    }

    public static class SmbSession
    {
        /// <summary>Logs on to the host; a refused logon throws SmbAuthException.</summary>
        public static void Logon(UniAddress dc, NtlmPasswordAuthentication auth)
        {
            Connection.Get(dc.Address.ToString(), auth, fresh: true);
        }
    }

    /// <summary>One logged-on SMB2 client per host and account, used one call at a time.</summary>
    internal sealed class Connection
    {
        private static readonly Dictionary<string, Connection> Open = new Dictionary<string, Connection>();
        private readonly SMB2Client client = new SMB2Client();

        public static Connection Get(string host, NtlmPasswordAuthentication auth, bool fresh = false)
        {
            var key = host + "\n" + auth.Username + "\n" + auth.Password;
            lock (Open)
            {
                if (!fresh && Open.TryGetValue(key, out var existing) && existing.client.IsConnected)
                    return existing;
                var connection = new Connection();
                var address = UniAddress.GetByName(host).Address;
                if (!connection.client.Connect(address, SMBTransportType.DirectTCPTransport))
                    throw new SmbException("Failed to connect to " + host);
                var domain = string.IsNullOrEmpty(auth.Username) ? string.Empty : auth.Domain;
                SmbException.Check(connection.client.Login(domain, auth.Username, auth.Password), "Logon failure");
                if (Open.TryGetValue(key, out var old))
                    old.client.Disconnect();
                Open[key] = connection;
                return connection;
            }
        }

        public List<string> ListShares()
        {
            lock (this)
            {
                var shares = client.ListShares(out var status);
                SmbException.Check(status, "List shares");
                return shares;
            }
        }

        /// <summary>Runs an action on the share's file store.</summary>
        public T Use<T>(string share, Func<ISMBFileStore, T> action)
        {
            lock (this)
            {
                var store = client.TreeConnect(share, out var status);
                SmbException.Check(status, "Tree connect " + share);
                try
                {
                    return action(store);
                }
                finally
                {
                    store.Disconnect();
                }
            }
        }
    }

    public class SmbFile : Java.Lang.Object
    {
        private readonly NtlmPasswordAuthentication auth;
        private readonly string host;
        private readonly string share;
        private readonly string path;
        private FileNetworkOpenInformation listed;

        public SmbFile(string url, NtlmPasswordAuthentication auth)
        {
            Path = url;
            var uri = new Uri(url);
            this.auth = auth ?? AuthOf(uri);
            host = uri.Host;
            var parts = Uri.UnescapeDataString(uri.AbsolutePath).Split('/', StringSplitOptions.RemoveEmptyEntries);
            share = parts.Length > 0 ? parts[0] : null;
            path = string.Join("\\", parts.Skip(1));
        }

        internal static NtlmPasswordAuthentication AuthOf(Uri uri)
        {
            if (string.IsNullOrEmpty(uri.UserInfo))
                return NtlmPasswordAuthentication.Anonymous;
            // Only "user:password" is read, and the domain is set to the host; jcifs also takes a
            // "domain;" prefix of the user part and otherwise uses its default domain.
            var info = uri.UserInfo.Split(':', 2);
            return new NtlmPasswordAuthentication(uri.Host, Uri.UnescapeDataString(info[0]), info.Length > 1 ? Uri.UnescapeDataString(info[1]) : "");
        }

        public string Path { get; }

        /// <summary>The last part of the URL; directories, shares and the host end in "/".</summary>
        public string Name
        {
            get
            {
                var trimmed = Path.TrimEnd('/');
                var name = trimmed.Substring(trimmed.LastIndexOf('/') + 1);
                return Path.EndsWith("/") ? name + "/" : name;
            }
        }

        public bool UseCaches { get; set; }

        private Connection Connection => Jcifs.Smb.Connection.Get(host, auth);

        /// <summary>The entry's attributes: as its directory listing gave them, else asked for.</summary>
        private FileNetworkOpenInformation Info()
        {
            // Attributes a listing supplied are kept for the object's whole life; jcifs fetches
            // them again once its attribute expiration period, five seconds by default, has
            // passed.
            if (listed != null)
                return listed;
            if (share == null || path.Length == 0)
                return null;
            return Connection.Use(share, store =>
            {
                var status = store.CreateFile(out var handle, out _, path, AccessMask.GENERIC_READ | (AccessMask)FileAccessMask.FILE_READ_ATTRIBUTES, 0, ShareAccess.Read | ShareAccess.Write | ShareAccess.Delete, CreateDisposition.FILE_OPEN, 0, null);
                if (status == NTStatus.STATUS_OBJECT_NAME_NOT_FOUND || status == NTStatus.STATUS_OBJECT_PATH_NOT_FOUND)
                    return null;
                SmbException.Check(status, "Open " + Path);
                try
                {
                    SmbException.Check(store.GetFileInformation(out var info, handle, FileInformationClass.FileNetworkOpenInformation), "Query " + Path);
                    return (FileNetworkOpenInformation)info;
                }
                finally
                {
                    store.CloseFile(handle);
                }
            });
        }

        public bool Exists()
        {
            // The host URL counts as existing without any network call; jcifs first resolves the
            // host name and returns false when that fails.
            if (share == null)
                return true;
            if (path.Length == 0)
                return Connection.ListShares().Any(s => string.Equals(s, share, StringComparison.OrdinalIgnoreCase));
            return Info() != null;
        }

        public bool IsDirectory => share == null || path.Length == 0 || (Info()?.IsDirectory ?? false);

        public bool IsFile => share != null && path.Length > 0 && Info() is FileNetworkOpenInformation info && !info.IsDirectory;

        public bool IsHidden => share != null && (path.Length == 0 ? share.EndsWith("$") : (Info()?.FileAttributes ?? 0).HasFlag(FileAttributes.Hidden));

        /// <summary>
        /// A share or the host gives 0 here; jcifs gives a share's total disk capacity.
        /// </summary>
        public long Length() => Info()?.EndOfFile ?? 0;

        private static long Millis(DateTime? time) => time.HasValue ? new DateTimeOffset(time.Value.ToUniversalTime()).ToUnixTimeMilliseconds() : 0;

        public long CreateTime() => Millis(Info()?.CreationTime);

        public long LastModified => Millis(Info()?.LastWriteTime);

        public void SetCreateTime(long time) => SetTimes(time, null);

        public void SetLastModified(long time) => SetTimes(null, time);

        private void SetTimes(long? created, long? modified)
        {
            OnHandle(AccessMask.GENERIC_WRITE | (AccessMask)FileAccessMask.FILE_WRITE_ATTRIBUTES, CreateDisposition.FILE_OPEN, 0, (store, handle) =>
            {
                var info = new FileBasicInformation();
                if (created.HasValue) info.CreationTime = DateTimeOffset.FromUnixTimeMilliseconds(created.Value).UtcDateTime;
                if (modified.HasValue) info.LastWriteTime = DateTimeOffset.FromUnixTimeMilliseconds(modified.Value).UtcDateTime;
                SmbException.Check(store.SetFileInformation(handle, info), "Set times " + Path);
            });
        }

        private void OnHandle(AccessMask access, CreateDisposition disposition, CreateOptions options, Action<ISMBFileStore, object> action)
        {
            Connection.Use(share, store =>
            {
                SmbException.Check(store.CreateFile(out var handle, out _, path, access | AccessMask.SYNCHRONIZE, 0, ShareAccess.Read | ShareAccess.Write | ShareAccess.Delete, disposition, options | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT, null), "Open " + Path);
                try
                {
                    action(store, handle);
                }
                finally
                {
                    store.CloseFile(handle);
                }
                return 0;
            });
        }

        /// <summary>The host's shares, or a directory's entries without "." and "..".</summary>
        public SmbFile[] ListFiles()
        {
            var prefix = Path.EndsWith("/") ? Path : Path + "/";
            if (share == null)
                return Connection.ListShares().Select(s => new SmbFile(prefix + s + "/", auth)).ToArray();

            return Connection.Use(share, store =>
            {
                SmbException.Check(store.CreateFile(out var handle, out _, path, AccessMask.GENERIC_READ, 0, ShareAccess.Read | ShareAccess.Write, CreateDisposition.FILE_OPEN, CreateOptions.FILE_DIRECTORY_FILE, null), "Open " + Path);
                try
                {
                    var status = store.QueryDirectory(out var entries, handle, "*", FileInformationClass.FileDirectoryInformation);
                    if (status != NTStatus.STATUS_NO_MORE_FILES)
                        SmbException.Check(status, "List " + Path);
                    return entries.Cast<FileDirectoryInformation>()
                        .Where(e => e.FileName != "." && e.FileName != "..")
                        .Select(e => new SmbFile(prefix + e.FileName + (e.FileAttributes.HasFlag(FileAttributes.Directory) ? "/" : ""), auth)
                        {
                            listed = new FileNetworkOpenInformation
                            {
                                CreationTime = e.CreationTime,
                                LastAccessTime = e.LastAccessTime,
                                LastWriteTime = e.LastWriteTime,
                                ChangeTime = e.ChangeTime,
                                AllocationSize = e.AllocationSize,
                                EndOfFile = e.EndOfFile,
                                FileAttributes = e.FileAttributes,
                            },
                        })
                        .ToArray();
                }
                finally
                {
                    store.CloseFile(handle);
                }
            });
        }

        public void Mkdir()
        {
            OnHandle(AccessMask.GENERIC_READ, CreateDisposition.FILE_CREATE, CreateOptions.FILE_DIRECTORY_FILE, (store, handle) => { });
        }

        /// <summary>Deletes a file, or a directory with all it holds.</summary>
        public void Delete()
        {
            if (IsDirectory)
                foreach (var child in ListFiles())
                    child.Delete();
            OnHandle(AccessMask.DELETE, CreateDisposition.FILE_OPEN, 0, (store, handle) =>
                SmbException.Check(store.SetFileInformation(handle, new FileDispositionInformation { DeletePending = true }), "Delete " + Path));
        }

        public void RenameTo(SmbFile dest)
        {
            // Only dest's path is used, applied within this file's share, so dest's host and share
            // are ignored; jcifs throws an SmbException when the destination lies on another
            // share.
            OnHandle(AccessMask.DELETE, CreateDisposition.FILE_OPEN, 0, (store, handle) =>
                SmbException.Check(store.SetFileInformation(handle, new FileRenameInformationType2 { FileName = dest.path, ReplaceIfExists = false }), "Rename " + Path));
        }

        /// <summary>Copies a file, or a directory with all it holds.</summary>
        public void CopyTo(SmbFile dest)
        {
            if (IsDirectory)
            {
                if (!dest.Exists())
                    dest.Mkdir();
                var target = dest.Path.EndsWith("/") ? dest.Path : dest.Path + "/";
                foreach (var child in ListFiles())
                    child.CopyTo(new SmbFile(target + child.Name, dest.auth));
                return;
            }
            using (var input = new SmbFileInputStream(this))
            using (var output = new SmbFileOutputStream(dest))
            {
                var buffer = new byte[65536];
                int n;
                while ((n = input.Read(buffer)) > 0)
                    output.Write(buffer, 0, n);
            }
        }

        internal byte[] ReadAll()
        {
            using (var memory = new MemoryStream())
            {
                OnHandle(AccessMask.GENERIC_READ, CreateDisposition.FILE_OPEN, CreateOptions.FILE_NON_DIRECTORY_FILE, (store, handle) =>
                {
                    long offset = 0;
                    while (true)
                    {
                        var status = store.ReadFile(out var data, handle, offset, 65536);
                        if (status == NTStatus.STATUS_END_OF_FILE || (status == NTStatus.STATUS_SUCCESS && data.Length == 0))
                            break;
                        SmbException.Check(status, "Read " + Path);
                        memory.Write(data, 0, data.Length);
                        offset += data.Length;
                    }
                });
                return memory.ToArray();
            }
        }

        internal void WriteAll(byte[] content)
        {
            OnHandle(AccessMask.GENERIC_WRITE, CreateDisposition.FILE_OVERWRITE_IF, CreateOptions.FILE_NON_DIRECTORY_FILE, (store, handle) =>
            {
                for (int offset = 0; offset < content.Length || offset == 0; )
                {
                    var chunk = content.Skip(offset).Take(65536).ToArray();
                    SmbException.Check(store.WriteFile(out var written, handle, offset, chunk), "Write " + Path);
                    offset += Math.Max(written, 1);
                    if (chunk.Length == 0) break;
                }
            });
        }
    }

    /// <summary>Reads a file of the share; the URL carries the account.</summary>
    public class SmbFileInputStream : Java.IO.InputStream
    {
        private readonly MemoryStream stream;

        public SmbFileInputStream(string url) : this(new SmbFile(url, null))
        {
        }

        internal SmbFileInputStream(SmbFile file)
        {
            // The whole file is read into memory when the stream is opened; jcifs reads from the
            // server as the stream is read.
            stream = new MemoryStream(file.ReadAll());
        }

        protected override Stream Stream => stream;
    }

    /// <summary>Writes a file of the share when closed; the URL carries the account.</summary>
    public class SmbFileOutputStream : Java.IO.OutputStream
    {
        private readonly Buffer stream;

        public SmbFileOutputStream(string url) : this(new SmbFile(url, null))
        {
        }

        internal SmbFileOutputStream(SmbFile file)
        {
            // Written bytes collect in memory and go to the server only when the stream is
            // disposed, so a server error shows only on close; jcifs sends the bytes as they are
            // written.
            stream = new Buffer(file);
        }

        protected override Stream Stream => stream;

        private sealed class Buffer : MemoryStream
        {
            private readonly SmbFile file;
            private bool written;

            public Buffer(SmbFile file)
            {
                this.file = file;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && !written)
                {
                    written = true;
                    file.WriteAll(ToArray());
                }
                base.Dispose(disposing);
            }
        }
    }
}
