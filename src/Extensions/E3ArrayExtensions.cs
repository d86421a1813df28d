using System;
using System.Collections.Generic;
using System.Linq;

namespace E3series.Simplify.Extensions
{
    /// <summary>
    /// Class containing the extensions for E3's arrays, whose element 0 is unused
    /// </summary>
    public static class E3ArrayExtensions
    {
        /// <summary>
        /// Reads the ids of an E3 array from index 1 on
        /// </summary>
        /// <param name="ids">The array E3 returned, null or empty for no ids</param>
        public static IEnumerable<int> ToIEnumerable(this object ids)
        {
            // Null, a non-array, or an array holding only the unused slot 0 gives no ids.
            if (!(ids is Array array) || array.Length < 2)
            {
                return Enumerable.Empty<int>();
            }

            // Skip(1) drops slot 0, so {null, 5, 7} gives 5, 7. Convert.ToInt32 throws on
            // non-numeric elements.
            return array.Cast<object>().Skip(1).Select(Convert.ToInt32).ToList();
        }

        /// <summary>
        /// Builds an E3 array of the ids, from index 1 on
        /// </summary>
        /// <param name="ids">The ids</param>
        public static object[] ToE3Array(this IEnumerable<int> ids)
        {
            // The leading null fills the unused slot 0, so ids 5, 7 give {null, 5, 7}.
            return new object[] { null }.Concat(ids.Cast<object>()).ToArray();
        }
    }
}
