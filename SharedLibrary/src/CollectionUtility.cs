using System;

namespace SharedLibrary.Utility
{
    /// <summary>
    /// Collection utility.
    /// </summary>
    public static class CollectionUtility
    {

        /// <summary>
        /// Sort the specified array.
        /// C#の場合 string.Compareで評価すると 'A' < abc となるため OrdinalIgnoreCaseで比較2019/12/18
        /// </summary>
        /// <param name="array">Array.</param>
        public static void Sort(ref string[] array)
        {
            // Ordinal comparison after case folding, independent of the current culture; the array
            // is sorted in place.
            StringComparer sc = System.StringComparer.OrdinalIgnoreCase;

            // 配列をソートする 
            System.Array.Sort(array, sc);
        }

    }
}
