/*
 * Orders strings in natural order. SplitWhen, using isDigitTransition, breaks each string into
 * parts, which are compared pair by pair. Two parts that both parse as ulong are compared as
 * numbers; any other pair is compared as plain strings. The first pair that differs decides the
 * result, and if one string runs out of parts first it sorts first.
 */
using System;
using System.Collections.Generic;

namespace App.FileTree {
    public class NaturalStringComparer : IComparer<string>, System.Collections.IComparer  {
        private static NaturalStringComparer instance = null;
        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public static NaturalStringComparer Instance => instance == null ? instance = new NaturalStringComparer() : instance;

        private readonly static Func<char, char, bool> isDigitTransition = delegate (char current, char next)
        {
            // True when exactly one of the two characters is an ASCII digit, for example ('e','2')
            // or ('2','e'), but not ('1','0').
            return '0' <= current && current <= '9' &&  (('0' >next || next >'9') ) || (('0' > current || current > '9') && '0' <=next && next <= '9');
        };

        public int Compare(string x, string y) {
            using (var xParts = x.SplitWhen(isDigitTransition).GetEnumerator()) {
                using (var yParts = y.SplitWhen(isDigitTransition).GetEnumerator()) {
                    while (true) {
                        bool hasX = xParts.MoveNext();
                        bool hasY = yParts.MoveNext();
                        if (!(hasX || hasY)) {
                            // There are no elements in both two strings. Returns 0.
                            return 0;
                        }
                        else if (!(hasX && hasY)) {
                            // There are some elements in either string. Returns an adequate result.
                            return (hasX ? 1 : 0) - (hasY ? 1 : 0);
                        }
                        else {
                            // Example: parts "2" and "10" compare as 2 < 10, while as strings "10"
                            // would sort first. A digit part too large for ulong fails TryParse
                            // and falls back to string comparison.
                            int result = ulong.TryParse(xParts.Current, out ulong xNumber) && ulong.TryParse(yParts.Current, out ulong yNumber) ? Comparer<ulong>.Default.Compare(xNumber, yNumber) : Comparer<string>.Default.Compare(xParts.Current, yParts.Current);
                            if (result != 0) {
                                // Two elements are found and these are different. Returns the comparison result.
                                return result;
                            }
                        }
                    }
                }
            }
        }

        int System.Collections.IComparer.Compare(object x, object y) {
            try {
                // A non-string argument throws InvalidCastException, which is rethrown as
                // ArgumentException with the same message.
                return Compare((string)x, (string)y);
            } catch (InvalidCastException ex) {
                throw new ArgumentException(ex.Message);
            }
        }
    }
}
