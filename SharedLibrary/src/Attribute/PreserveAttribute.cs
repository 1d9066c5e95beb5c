using System;

namespace SharedLibrary.Attribute
{
    /// <summary>
    /// Keeps the marked type or member from being removed by the linker.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : System.Attribute
    {
        /// <summary>
        /// Keeps every member of the type.
        /// </summary>
        public bool AllMembers;

        /// <summary>
        /// Keeps the member only when its type is kept.
        /// </summary>
        public bool Conditional;
    }
}
