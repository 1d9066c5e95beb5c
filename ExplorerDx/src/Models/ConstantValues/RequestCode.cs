namespace ExplorerDx.Models.ConstantValues
{
    /// <summary>
    /// Request codes
    /// </summary>
    public static class RequestCode
    {
        /// <summary>
        /// Gets the parameter's RequestCode of Permission
        /// </summary>
        public const int Permission = 1001;

        /// <summary>
        /// Gets the parameter's RequestCode of AllFilePermission
        /// </summary>
        public const int AllFilePermission = 1002;

        /// <summary>
        /// Gets the parameter's RequestCode of Sign in
        /// </summary>
        public const int GoogleSignIn = 9001;

        /// <summary>
        /// Gets the parameter's RequestCode of ExplorerDx
        /// </summary>
        public const int ExplorerDx = 10445;

        /// <summary>
        /// Gets the parameter's RequestCode of Notification
        /// </summary>
        public const int Notification = 80000;
    }
}
