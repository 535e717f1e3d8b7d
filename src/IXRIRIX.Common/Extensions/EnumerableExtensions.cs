/*
 * Groups a sequence by key and reduces each group to one value, so duplicate keys are merged by
 * valueSelector instead of making ToDictionary throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRIRIX.Common.Extensions
{
    public static class EnumerableExtensions
    {
        public static Dictionary<TKey, TValue> ToSafeDictionary<T, TKey, TValue>(this IEnumerable<T> source, Func<T, TKey> keySelector, Func<IEnumerable<T>, TValue> valueSelector)
        {
            return source.GroupBy(keySelector).ToDictionary(g => g.Key, g => valueSelector(g));
        }
    }
}
