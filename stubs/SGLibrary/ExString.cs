// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SGLibrary.Extend
{
    public static class ExString
    {
        /// <summary>Separators people use when typing a list by hand.</summary>
        private static readonly char[] UserInputSeparators =
            { ',', '，', ';', '；', '、', '|', '\r', '\n', '\t' };

        public static string SafeTrim(this string s)
        {
            return s == null ? null : s.Trim();
        }

        public static string SafeToLower(this string s)
        {
            return s == null ? null : s.ToLower();
        }

        /// <summary>The text from startIndex on; "" when startIndex is past the end.</summary>
        public static string SafeSubstring(this string s, int startIndex)
        {
            if (s == null) return null;
            if (startIndex < 0) startIndex = 0;
            return startIndex >= s.Length ? "" : s.Substring(startIndex);
        }

        /// <summary>
        /// Returns the part of s before the first separator and leaves in s the part after it.
        /// Without the separator the whole text is returned and s becomes "".
        /// </summary>
        public static string SafeCut(ref string s, string separator)
        {
            if (s == null) return null;
            int idx = string.IsNullOrEmpty(separator) ? -1 : s.IndexOf(separator, StringComparison.Ordinal);
            if (idx < 0)
            {
                string all = s;
                s = "";
                return all;
            }
            string head = s.Substring(0, idx);
            s = s.Substring(idx + separator.Length);
            return head;
        }

        /// <summary>
        /// Cuts the digits at the start of s off and returns them; s keeps the rest.
        /// Returns null and leaves s as it is when s does not start with a digit.
        /// </summary>
        public static string TryCutNum_First(ref string s)
        {
            if (string.IsNullOrEmpty(s)) return null;
            int len = 0;
            while (len < s.Length && char.IsDigit(s[len])) len++;
            if (len == 0) return null;
            string num = s.Substring(0, len);
            s = s.Substring(len);
            return num;
        }

        /// <summary>The trimmed, non-empty items of a list typed by a user (comma, semicolon, 、, new line ...).</summary>
        public static List<string> SplitUserInput(this string s)
        {
            if (s == null) return new List<string>();
            return s.Split(UserInputSeparators)
                .Select(x => x.Trim())
                .Where(x => x.Length > 0)
                .ToList();
        }

        /// <summary>The trimmed, non-empty parts of s split on splitter; null for null or empty text.</summary>
        public static List<string> SplitAndFormat(this string s, string splitter)
        {
            if (string.IsNullOrEmpty(s)) return null;
            return s.Split(new[] { splitter }, StringSplitOptions.None)
                .Select(x => x.Trim())
                .Where(x => x.Length > 0)
                .ToList();
        }

        public static string Join<T>(string separator, IEnumerable<T> values)
        {
            return values == null ? null : string.Join(separator, values);
        }

        /// <summary>The value's text padded on the right to len characters.</summary>
        public static string ToUniform(this object value, int len)
        {
            return (value == null ? "" : value.ToString()).PadRight(len);
        }

        /// <summary>The value's text filled on the left with fill up to len characters.</summary>
        public static string ToUniform_LFill(this object value, int len, char fill)
        {
            return (value == null ? "" : value.ToString()).PadLeft(len, fill);
        }
    }

    public static class ExList
    {
        /// <summary>Index of the first item that matches, or -1.</summary>
        public static int IndexOf<T>(this IList<T> list, Func<T, bool> match)
        {
            for (int i = 0; i < list.Count; i++)
                if (match(list[i])) return i;
            return -1;
        }
    }
}
