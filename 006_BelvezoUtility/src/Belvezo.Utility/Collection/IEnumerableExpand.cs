using System;
using System.Collections.Generic;

namespace Belvezo.Utility.Collection
{
    public static class IEnumerableExpand
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
