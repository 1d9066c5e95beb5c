namespace SharedLibrary.Utility
{
    /// <summary>
    /// Mime type utility.
    /// </summary>
    public static class MimeTypeUtility
    {
        /// <summary>
        /// Gets the mime type of the extension (".png" or "png"); application/octet-stream when
        /// it is not known.
        /// </summary>
        /// <returns>The mime type.</returns>
        /// <param name="extension">Extension.</param>
        public static string GetMimeType(string extension)
        {
            if (string.IsNullOrEmpty(extension))
                return MimeTypes.FallbackMimeType;

            return MimeTypes.GetMimeType(extension.StartsWith(".") ? extension : "." + extension);
        }
    }
}
