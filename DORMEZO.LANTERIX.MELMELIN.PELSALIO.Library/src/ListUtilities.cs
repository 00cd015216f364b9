using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Builds and edits simple lists. Ranges include both ends; an end below the start gives an
    /// empty list.
    /// </summary>
    public static class ListUtilities
    {
        public static List<uint> GetListFromRange(long start, long end)
        {
            return GetListFromRange<uint>(start, end);
        }

        public static List<T> GetListFromRange<T>(long start, long end)
        {
            var list = new List<T>();
            for (var i = start; i <= end; i++)
            {
                list.Add((T)Convert.ChangeType(i, typeof(T), CultureInfo.InvariantCulture));
            }
            return list;
        }

        public static List<string> GetStringListFromRange(long start, long end)
        {
            return GetListFromRange<long>(start, end).Select(i => i.ToString(CultureInfo.InvariantCulture)).ToList();
        }

        public static int FindMinInList(List<int> list)
        {
            return list.Min();
        }

        /// <summary>
        /// Puts newItem in the place of oldItem (its first occurrence), keeping its position; the
        /// list is unchanged when oldItem is not in it.
        /// </summary>
        public static void Replace<T>(this List<T> list, T oldItem, T newItem)
        {
            var index = list.IndexOf(oldItem);
            if (index >= 0)
            {
                list[index] = newItem;
            }
        }
    }
}
