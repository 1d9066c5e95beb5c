using System.IO;

namespace SharedLibrary.Utility
{
    /// <summary>
    /// The byte array utility.
    /// </summary>
    public class ByteArrayUtility
    {
        /// <summary>
        /// Reads the binary data.
        /// </summary>
        /// <returns>The binary data.</returns>
        /// <param name="st">The source stream.</param>
        public static byte[] ReadBinaryData(Stream st)
        {
            var buffer = new byte[32768];
            using (var stream = new MemoryStream())
            {
                // Read can return fewer bytes than asked before the end, so only a return of zero
                // stops the loop. st is left open for the caller.
                while (true)
                {
                    int size = st.Read(buffer, 0, buffer.Length);
                    if (size <= 0)
                        break;
                    stream.Write(buffer, 0, size);
                }
                return stream.ToArray();
            }
        }
    }
}
