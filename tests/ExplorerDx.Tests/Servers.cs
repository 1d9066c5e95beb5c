using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// The FTP server the tests talk to: Debian's pyftpdlib on 127.0.0.1, started once with a
    /// temporary root and stopped by its pid when the tests end.
    /// </summary>
    public static class FtpServer
    {
        public const string User = "ftpuser";
        public const string Password = "ftppass";

        private static Process _process;

        public static int Port { get; private set; }

        public static string Root { get; private set; }

        public static void EnsureStarted()
        {
            if (_process != null && !_process.HasExited)
                return;
            Root = Directory.CreateDirectory(Path.Combine(AppHost.Root, "ftproot")).FullName;
            Port = FreePort();
            var script = Path.Combine(AppContext.BaseDirectory, "Data", "ftpserver.py");
            _process = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"{script} {Port} {Root} {User} {Password}")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            if (_process.StandardOutput.ReadLine() != "ready")
                throw new InvalidOperationException("The FTP server did not start: " + _process.StandardError.ReadToEnd());
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
        }

        /// <summary>A free port that HostPage accepts (1 to 32767), with room after it for the
        /// passive data ports.</summary>
        private static int FreePort()
        {
            for (int port = 20000 + Environment.ProcessId % 5000; ; port += 100)
            {
                try
                {
                    var listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        public static void Stop()
        {
            if (_process != null && !_process.HasExited)
                _process.Kill();
        }
    }
}

namespace ExplorerDx.Tests
{
    /// <summary>
    /// The SMB server the tests talk to: Debian's Samba on 127.0.0.1:445 with a share on a
    /// temporary folder, started once by Data/smbserver.sh and stopped by its pid at the end.
    /// </summary>
    public static class SmbServer
    {
        public const string Share = "share";
        /// <summary>A share that the user may not open.</summary>
        public const string RefusingShare = "refusing";
        public const string User = "explorerdx";
        public const string Password = "smbsecret";

        private static int _pid;

        /// <summary>The share's folder on disk.</summary>
        public static string Root { get; private set; }

        public static void EnsureStarted()
        {
            if (_pid != 0)
                return;
            var dir = Path.Combine(Path.GetTempPath(), "explorerdx-samba");
            var script = Path.Combine(AppContext.BaseDirectory, "Data", "smbserver.sh");
            var process = Process.Start(new ProcessStartInfo("bash", $"{script} {dir} {Share} {User} {Password} {RefusingShare}")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            var pid = process.StandardOutput.ReadLine();
            process.WaitForExit();
            if (process.ExitCode != 0 || !int.TryParse(pid, out _pid))
                throw new InvalidOperationException("Samba did not start: " + process.StandardError.ReadToEnd());
            Root = Path.Combine(dir, "share");
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
        }

        public static void Stop()
        {
            if (_pid != 0)
                Process.Start("kill", _pid.ToString()).WaitForExit();
            _pid = 0;
        }
    }
}
