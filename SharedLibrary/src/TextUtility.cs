namespace SharedLibrary.Utility
{
    /// <summary>
    /// Text utility.
    /// </summary>
    public static class TextUtility
    {
        /// <summary>
        /// Counts the occurrences of value in text, without overlap.
        /// </summary>
        /// <returns>The count.</returns>
        /// <param name="text">Text.</param>
        /// <param name="value">Value to count.</param>
        public static int CountOf(string text, string value)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(value))
                return 0;

            int count = 0;
            int index = text.IndexOf(value, System.StringComparison.Ordinal);
            while (index >= 0)
            {
                count++;
                index = text.IndexOf(value, index + value.Length, System.StringComparison.Ordinal);
            }
            return count;
        }
    }
}
