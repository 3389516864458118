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

            for (int i = 0; i < count; i++)
            {
                var index = random.Next(list.Count);
                var b = predicate.Invoke(list[index]) && !items.Contains(list[index]);
                if (b)
                    items.Add(list[index]);
            }

            return items;
        }
    }
}
