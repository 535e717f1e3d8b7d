/*
 * String helpers: StripPrefix drops a prefix only when the string starts with it, and
 * SafeSubstring clamps the length so reading past the end gives a shorter or empty string.
 */
using System;

namespace IXRIRIX.Common.Extensions
{
    public static class StringExtensions
    {
        public static string StripPrefix(this string s, string prefix, StringComparison comparison)
        {
            return s.StartsWith(prefix, comparison) ? s.Substring(prefix.Length) : s;
        }

        public static string SafeSubstring(this string s, int startIndex, int length)
        {
            if (startIndex >= s.Length)
            {
                return "";
            }

            // Example: "abc".SafeSubstring(1, 5) takes Math.Min(5, 2) = 2 characters, giving "bc".
            return s.Substring(startIndex, Math.Min(length, s.Length - startIndex));
        }
    }
}
