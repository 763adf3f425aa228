/*
 * Treats arrays as immutable values. Each method copies the source into a List<T>, edits the copy
 * and returns a new array, so callers must assign the result back, as in items = items.Add(x). A
 * null source yields an empty array. A null item or replacement returns the source instance
 * itself, unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace FentaVo.Common.Extensions
{
    public static class ArrayExtensions
    {
        public static T[] Add<T>(this T[] aSource, T aNewItem)
        {
            if (aSource == null)
            {
                return (new List<T>()).ToArray();
            }

            var list = new List<T>(aSource) {aNewItem};
            // For a non-nullable value type this check is always true, so the item is always
            // appended.
            return (aNewItem != null) ? list.ToArray() : aSource;
        }

        public static T[] AddRange<T>(this T[] aSource, IEnumerable<T> aNewItems)
        {
            if (aSource == null)
            {
                return (new List<T>()).ToArray();
            }

            if (aNewItems == null)
            {
                return aSource;
            }

            var list = new List<T>(aSource);
            list.AddRange(aNewItems);
            return list.ToArray();
        }

        public static T[] Clear<T>(this T[] aSource)
        {
            if (aSource == null)
            {
                return (new List<T>()).ToArray();
            }

            var source = new List<T>();
            return source.ToArray();
        }

        /// <summary>
        /// The insert followed by RemoveAt(aIndex + 1) overwrites one slot. For [a, b, c] with
        /// index 1 and x, the insert gives [a, x, b, c], and removing index 2 leaves [a, x, c]. Any
        /// index outside 0 to Length - 1 throws ArgumentOutOfRangeException.
        /// </summary>
        public static T[] Replace<T>(this T[] aSource, int aIndex, T aReplacement)
        {
            if (aSource == null)
            {
                return (new List<T>()).ToArray();
            }

            if (aReplacement == null)
            {
                return aSource;
            }

            var list = aSource.ToList();
            list.Insert(aIndex, aReplacement);
            list.RemoveAt(aIndex + 1);

            return list.ToArray();
        }

        public static T[] Remove<T>(this T[] aSource, T aItem)
        {
            if (aSource == null)
            {
                return (new List<T>()).ToArray();
            }

            if (aItem == null)
            {
                return aSource;
            }

            var list = aSource.ToList();
            // List.Remove drops only the first element that is equal under the default comparer,
            // so later duplicates stay.
            list.Remove(aItem);
            return list.ToArray();
        }
    }
}
