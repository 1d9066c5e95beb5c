// Stand-in for Java.IO, Java.Util.Locale and Java.Lang.JavaSystem on this machine's System.IO
// and culture.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public File(string parent, string child)
        {
            // A null parent throws in Path.Combine here, while Java treats a null parent as if
            // only the child were given.
            Path = string.IsNullOrEmpty(child) ? parent : System.IO.Path.Combine(parent, child);
        }

        public File(File parent, string child) : this(parent.Path, child)
        {
        }

        public string Path { get; }
        /// <summary>
        /// GetFullPath resolves "." and ".." segments, which Java's getAbsolutePath keeps as
        /// written.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(Path).TrimEnd('/') is var p && p.Length > 0 ? p : "/";
        public string Name => System.IO.Path.GetFileName(AbsolutePath);

        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);

        public bool CreateNewFile()
        {
            if (Exists())
                return false;
            System.IO.File.Create(Path).Dispose();
            return true;
        }

        public bool Delete()
        {
            if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
            if (Directory.Exists(Path) && Directory.GetFileSystemEntries(Path).Length == 0) { Directory.Delete(Path); return true; }
            return false;
        }

        /// <summary>
        /// AvailableFreeSpace counts only bytes open to this user, like Java's getUsableSpace,
        /// while Java's getFreeSpace counts all unallocated bytes.
        /// </summary>
        public long FreeSpace => new DriveInfo(AbsolutePath).AvailableFreeSpace;
        public long TotalSpace => new DriveInfo(AbsolutePath).TotalSize;

        public override string ToString() => Path;
    }

    public sealed class FileDescriptor : Java.Lang.Object
    {
        internal FileDescriptor(string path)
        {
            FilePath = path;
        }

        internal string FilePath { get; }
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }

    public abstract class InputStream : Java.Lang.Object
    {
        protected abstract Stream Stream { get; }

        /// <summary>Reads into the buffer; -1 at the end, as Java does.</summary>
        public int Read(byte[] b)
        {
            int n = Stream.Read(b, 0, b.Length);
            // An empty buffer gives -1 here, while Java returns 0 for a zero-length buffer.
            return n == 0 ? -1 : n;
        }

        public void Close() => Stream.Dispose();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
        }
    }

    public abstract class OutputStream : Java.Lang.Object
    {
        protected abstract Stream Stream { get; }

        public void Write(byte[] b, int off, int len) => Stream.Write(b, off, len);
        public void Flush() => Stream.Flush();
        public void Close() => Stream.Dispose();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
        }
    }

    public class FileInputStream : InputStream
    {
        private readonly FileStream stream;

        public FileInputStream(string name)
        {
            if (!System.IO.File.Exists(name))
                throw new FileNotFoundException(name + " (No such file or directory)");
            stream = System.IO.File.OpenRead(name);
        }

        protected override Stream Stream => stream;
    }

    public class FileOutputStream : OutputStream
    {
        private readonly FileStream stream;

        public FileOutputStream(string name)
        {
            stream = new FileStream(name, FileMode.Create, FileAccess.Write);
        }

        public FileOutputStream(File file) : this(file.AbsolutePath)
        {
        }

        protected override Stream Stream => stream;
    }

    public abstract class Writer : Java.Lang.Object
    {
        internal abstract TextWriter Text { get; }

        public void Write(string str) => Text.Write(str);
        public void Close() => Text.Dispose();
    }

    public class FileWriter : Writer
    {
        private readonly StreamWriter writer;

        public FileWriter(string fileName, bool append)
        {
            writer = new StreamWriter(fileName, append, new UTF8Encoding(false));
        }

        internal override TextWriter Text => writer;
    }

    public class BufferedWriter : Writer
    {
        private readonly Writer @out;

        public BufferedWriter(Writer @out)
        {
            this.@out = @out;
        }

        internal override TextWriter Text => @out.Text;

        public void NewLine() => Text.Write("\n");
    }
}

namespace Java.Util
{
    public interface IEventListener : Android.Runtime.IJavaObject
    {
    }

    /// <summary>The device locale is the process culture, written as Java does (ja_JP); a device
    /// always has one, so the invariant culture reads as en_US.</summary>
    public sealed class Locale : Java.Lang.Object
    {
        private readonly CultureInfo culture;

        private Locale(CultureInfo culture)
        {
            this.culture = culture;
        }

        public static Locale Default => new Locale(CultureInfo.CurrentUICulture);

        public override string ToString() => culture.Name.Length == 0 ? "en_US" : culture.Name.Replace('-', '_');
    }
}

namespace Java.Lang
{
    public static class JavaSystem
    {
        /// <summary>
        /// os.arch gives .NET's lowercased names such as x64 or arm64, where Android reports names
        /// such as x86_64 or aarch64.
        /// </summary>
        public static string GetProperty(string key) => key switch
        {
            "os.arch" => System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant(),
            "os.name" => "Linux",
            "line.separator" => "\n",
            _ => null,
        };
    }
}
