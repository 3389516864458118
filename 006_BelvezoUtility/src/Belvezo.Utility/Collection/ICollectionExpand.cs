/*
 * Extension methods that add to any ICollection<T> while skipping or replacing duplicates, and
 * that remove by predicate. The range methods pass each item through the single-item methods, so
 * items added earlier in a range are already in the collection when later ones are checked.
 * Overloads without a comparer use default equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Belvezo.Utility.Collection
{
    public static class ICollectionExpand
    {
        public static void AddNoRepeate<T>(this ICollection<T> list, T item)
        {
             if (!list.Contains(item))
            {
                list.Add(item);
            }
        }
        public static void AddNoRepeate<T>(this ICollection<T> list, T item, IEqualityComparer<T> commparer)
        {
             if (!list.Contains(item,commparer))
            {
                list.Add(item);
            }
        }


        /// <summary>
        /// Duplicates inside items are dropped as well: with list [1,2] and items [2,3,3], the
        /// result is [1,2,3].
        /// </summary>
        public static void AddRangeNoRepeate<T>(this ICollection<T> list, IEnumerable<T> items)
        {
            var e = items.GetEnumerator();
            while (e.MoveNext())
            {
                AddNoRepeate(list, e.Current);
            }
        }
        public static void AddRangeNoRepeate<T>(this ICollection<T> list, IEnumerable<T> items, IEqualityComparer<T> commparer)
        {
            var e = items.GetEnumerator();
            while (e.MoveNext())
            {
                AddNoRepeate(list, e.Current,commparer);
            }
        }

        /// <summary>
        /// Replaces only the first element that the comparer matches. That element is removed and
        /// item is appended, so in a List the replacement ends up at the end. The null test and the
        /// second Equals tell a real match apart from the default value that FirstOrDefault returns
        /// when nothing matched.
        /// </summary>
        public static void AddOrCover<T>(this ICollection<T> list, T item, IEqualityComparer<T> commparer)
        {
            T temp = list.FirstOrDefault(p=>commparer.Equals(p,item));
            if (temp != null && commparer.Equals(temp, item))
            {
                list.Remove(temp);
                list.Add(item);
            }
            else
            {
                list.Add(item);
            }
        }
        public static void AddOrCover<T>(this ICollection<T> list, T item)
        {
            AddOrCover(list, item, EqualityComparer<T>.Default);
        }

        public static void AddOrCoverRange<T>(this ICollection<T> list, IEnumerable<T> items, IEqualityComparer<T> commparer)
        {
            var e = items.GetEnumerator();
            while (e.MoveNext())
            {
                AddOrCover(list, e.Current, commparer);
            }
        }
        public static void AddOrCoverRange<T>(this ICollection<T> list, IEnumerable<T> items)
        {
            var e = items.GetEnumerator();
            while (e.MoveNext())
            {
                AddOrCover(list, e.Current);
            }
        }
        public static void Remove<T>(this ICollection<T> list, Predicate<T> predicate)
        {
            // Matches are copied with ToList before any removal, so the collection is not changed
            // while Where is still enumerating it.
            var target = list.Where(p => predicate.Invoke(p)).ToList();
            target.ForEach(p => list.Remove(p));
        }
    }
}
