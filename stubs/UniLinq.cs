// Stand-in for UniLinq: forwards to System.Linq.
using System;
using System.Collections.Generic;

namespace UniLinq
{
    public static class Enumerable
    {
        public static bool SequenceEqual<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            return System.Linq.Enumerable.SequenceEqual(first, second);
        }

        public static List<T> ToList<T>(this IEnumerable<T> source)
        {
            return System.Linq.Enumerable.ToList(source);
        }

        public static T[] ToArray<T>(this IEnumerable<T> source)
        {
            return System.Linq.Enumerable.ToArray(source);
        }

        public static System.Linq.IOrderedEnumerable<T> OrderBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return System.Linq.Enumerable.OrderBy(source, keySelector);
        }

        public static System.Linq.IOrderedEnumerable<T> OrderByDescending<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return System.Linq.Enumerable.OrderByDescending(source, keySelector);
        }

        public static System.Linq.IOrderedEnumerable<T> ThenBy<T, TKey>(this System.Linq.IOrderedEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return System.Linq.Enumerable.ThenBy(source, keySelector);
        }
    }
}
