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
    }
}
