/*
 * Adds LINQ ordering extensions that pass the shared NaturalStringComparer.Instance as the key
 * comparer for each ascending, descending and secondary ordering, with string-only overloads that
 * use the element itself as the key. SplitWhen cuts a string into consecutive pieces wherever a
 * predicate on two neighbouring characters holds.
 */
using System.Collections.Generic;
using System.Linq;

namespace App.FileTree {
    static class SortingExtensions {
        public static IOrderedEnumerable<T> NaturalOrderBy<T>(this IEnumerable<T> source, System.Func<T, string> selector) {
            return source.OrderBy(selector, NaturalStringComparer.Instance); }
        public static IOrderedEnumerable<string> NaturalOrderBy(this IEnumerable<string> source) {
            return source.OrderBy(s => s, NaturalStringComparer.Instance); }

        public static IOrderedEnumerable<T> NaturalOrderByDescending<T>(this IEnumerable<T> source, System.Func<T, string> selector) {
            return source.OrderByDescending(selector, NaturalStringComparer.Instance); }
        public static IOrderedEnumerable<string> NaturalOrderByDescending(this IEnumerable<string> source) {
            return source.OrderByDescending(s => s, NaturalStringComparer.Instance); }

        /// <summary>
        /// These take an already ordered sequence, so they only refine ties left by an earlier
        /// NaturalOrderBy or OrderBy call.
        /// </summary>
        public static IOrderedEnumerable<T> NaturalThenBy<T>(this IOrderedEnumerable<T> source, System.Func<T, string> selector) {
            return source.ThenBy(selector, NaturalStringComparer.Instance); }
        public static IOrderedEnumerable<string> NaturalThenBy(this IOrderedEnumerable<string> source) {
            return source.ThenBy(s => s, NaturalStringComparer.Instance); }

        public static IOrderedEnumerable<T> NaturalThenByDescending<T>(this IOrderedEnumerable<T> source, System.Func<T, string> selector) {
            return source.ThenByDescending(selector, NaturalStringComparer.Instance); }
        public static IOrderedEnumerable<string> NaturalThenByDescending(this IOrderedEnumerable<string> source) {
            return source.ThenByDescending(s => s, NaturalStringComparer.Instance); }


        /// <summary>
        /// The pieces concatenate back to the source; e.g. "ab12" split where letter meets digit
        /// yields "ab" and "12". An empty source yields one empty string, and the iterator runs
        /// lazily.
        /// </summary>
        internal static IEnumerable<string> SplitWhen(this string source, System.Func<char, char, bool> predicate) {
            string f;
            int index = 0;
            // Stopping at Length - 1 keeps source[i + 1] in range.
            for (int i = 0; i < source.Length - 1; i++) {
                if (predicate(source[i], source[i + 1])) {
                    f = source.Substring(index, (i + 1) - index);
                    yield return f;
                    index = i + 1;
                }
            }
            // Always emits the tail after the last split point.
            f = source.Substring(index, source.Length - index);
            yield return f;
        }
    }
}
