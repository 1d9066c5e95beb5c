namespace ExplorerDx.Models.ConstantValues
{
    /// <summary>
    /// Storage paths
    /// </summary>
    public static class Path
    {
        /// <summary>
        /// Gets the path of the internal storage
        /// </summary>
        public const string InternalStorage = "/storage/emulated/0";

        /// <summary>
        /// Gets the relative path of the application data folder
        /// </summary>
        public const string Data = "/Android/data";
    }
}
