using System.Collections.Generic;

namespace Utility.StringExtentions
{
    public static class EnumerableExtentions
    {
        /// <summary>
        /// The elements' texts joined, for logging
        /// </summary>
        public static string ExtendedToString<T>(this IEnumerable<T> list)
        {
            return "[" + string.Join(", ", list) + "]";
        }
    }
}
