/*
 * Gathers static helpers for converting between strings and bytes, comparing byte arrays, joining
 * and splitting text, yes/no wording and chunking arrays. The overloads without an Encoding
 * argument share the settable EncodingMode, which defaults to UTF-16 little-endian.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace talribex.T_tools {
    public static class T_StringAndArrayTools {
        /// <summary>
        /// Process-wide setting: changing it changes every later call of the overloads that take no
        /// Encoding.
        /// </summary>
        public static Encoding EncodingMode { get; set; } = new UnicodeEncoding();

        public static bool ByteArrayCompare(byte[] a1, byte[] a2) {
            // Compares element by element rather than by reference; a1 must not be null, since the
            // call is made on it.
            return ((IStructuralEquatable)a1).Equals(a2, StructuralComparisons.StructuralEqualityComparer);
        }

        public static string ByteArrayToString(byte[] bytes) {
            // A null array gives null instead of throwing.
            return bytes != null ? EncodingMode.GetString(bytes) : null;
        }

        public static string ByteArrayToString(byte[] bytes, Encoding enc) {
            return bytes != null ? enc.GetString(bytes) : null;
        }

        public static string CleanTextFromCrLfAndDoubleSpaces(string origin) {
            if(origin == null) { return null; }

            // Two literal replacements and then a regex replacement all substitute the same
            // string-table text; null input returns before any lookup.
            string result = origin.Replace(BelnoVio.IconSite.FreeDatabase(337), BelnoVio.IconSite.FreeDatabase(340))
                .Replace(BelnoVio.IconSite.FreeDatabase(343), BelnoVio.IconSite.FreeDatabase(340));
            result = Regex.Replace(result, BelnoVio.IconSite.FreeDatabase(346), BelnoVio.IconSite.FreeDatabase(340));

            return result;
        }

        public static string[] GetStringArrayFromString(string theString, char spacingString = ' ') {
            // Empty entries are dropped, so "a  b" yields just "a" and "b".
            return theString.Split(new[] { spacingString }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The separator is appended after every item, the last included: "a", "b" gives "a b ",
        /// and an empty list gives "".
        /// </summary>
        public static string GetStringFromListString(List<string> stringArray, char spacingString = ' ') {
            StringBuilder strBuilder = new StringBuilder();
            foreach(string s in stringArray) {
                strBuilder.Append(s);
                strBuilder.Append(spacingString);
            }
            return strBuilder.ToString();
        }

        public static string GetYesOrNotFromBool(bool value) {
            return value ? BelnoVio.IconSite.FreeDatabase(358) : BelnoVio.IconSite.FreeDatabase(353);
        }

        public static string GetYesOrNotFromTristate(bool? value, string notSetString) {
            if(value != null) { return value.Value ? BelnoVio.IconSite.FreeDatabase(358) : BelnoVio.IconSite.FreeDatabase(353); }
            return notSetString;
        }

        /// <summary>
        /// Float division makes the loop run ceiling(Length / size) times: 10 elements in size 4
        /// give chunks of 4, 4 and 2, each produced lazily by Skip and Take.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> SplitArrayIntoArray<T>(this T[] array, int size) {
            for(var i = 0; i < (float)array.Length / size; i++) {
                yield return array.Skip(i * size).Take(size);
            }
        }

        public static byte[] StringToByteArray(string str) {
            return EncodingMode.GetBytes(str);
        }

        public static byte[] StringToByteArray(string str, Encoding enc) {
            return enc.GetBytes(str);
        }
    }
}
