/*
 * Converts a value, mainly an enum member, to int: numeric text parses directly, a defined enum
 * name maps to its value, and any exception returns 0.
 */
using System;

namespace SharedLibrary.Utility
{
    /// <summary>
    /// Convert utility.
    /// </summary>
    public class ConvertUtility
    {
        /// <summary>
        ///  enumを数値変換
        /// </summary>
        /// <param name="value">変換元</param>
        /// <returns>変換結果</returns>
        public static int ParseInt<T>(T value)
        {
            try
            {
                int result = 0;

                // Undefined enum values print as digits, so (T)5 returns 5 here.
                if (int.TryParse(value.ToString(), out result))
                    return result;

                if (Enum.IsDefined(typeof(T), value))
                    result = (int)Enum.Parse(value.GetType(), value.ToString());

                return result;
            }
            catch
            {
                return 0;
            }
        }
    }
}
