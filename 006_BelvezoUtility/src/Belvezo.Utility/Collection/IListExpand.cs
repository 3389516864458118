/*
 * Picks up to count distinct random elements from a list, optionally only those that pass a
 * predicate, drawing without replacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Belvezo.Utility.Collection
{
    public static class IListExpand
    {
        public static IList<T> RandomSelect<T>(this IList<T> list, int count)
        {
            return RandomSelect(list, count, p => true);
        }

        public static IList<T> RandomSelect<T>(this IList<T> list, int count, Predicate<T> predicate)
        {
            var items = new List<T>();
            var random = new Random();
            //只从符合条件且未选过的项中抽取,直到够数或没有可选的项
            var rest = list.Where(p => predicate.Invoke(p)).Distinct().ToList();

            // Each pick is removed from rest, so no element repeats. When there are fewer
            // candidates than count, all of them are returned in random order; for example,
            // [a,b,b,c] with count 5 yields three items.
            for (int i = 0; i < count && rest.Count > 0; i++)
            {
                var index = random.Next(rest.Count);
                items.Add(rest[index]);
                rest.RemoveAt(index);
            }

            return items;
        }
    }
}
