/*
 * Select and Concat are lazy and repeat their work on every enumeration, and Concat reads the
 * second sequence only after the first ends.
 */
using System;
using System.Collections.Generic;

namespace Ace.Linq
{
    /// <summary>
    /// The sequence operations the library uses. Select and Concat are lazy; ToList copies.
    /// </summary>
    public static class EnumerableExtensions
    {
        public static IEnumerable<TResult> Select<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
        {
            foreach (var item in source)
            {
                yield return selector(item);
            }
        }

        public static IEnumerable<T> Concat<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            foreach (var item in first)
            {
                yield return item;
            }

            foreach (var item in second)
            {
                yield return item;
            }
        }

        /// <summary>
        /// Enumerates the source once into a new list, which later changes to the source do not
        /// reach.
        /// </summary>
        public static List<T> ToList<T>(this IEnumerable<T> source)
        {
            return new List<T>(source);
        }
    }
}
