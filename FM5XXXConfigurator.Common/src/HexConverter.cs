/*
 * Helpers for hex text: one reverses fixed-size character groups, and the others check for hex
 * digits.
 */
using System.Linq;
using System.Text;

namespace FM5XXXConfigurator.Common
{
    public static class HexConverter
    {
        /// <summary>
        /// Reverses the order of the groups of groupLength characters, e.g. "A1B2C3" with 2 gives
        /// "C3B2A1".
        /// </summary>
        public static string ReverseString(string s, int groupLength)
        {
            var sb = new StringBuilder(s.Length);
            // The loop runs from the end, so a short leftover group comes out last: "ABCDE" with 2
            // gives "DEBCA". groupLength must be at least 1, or i never falls.
            for (var i = s.Length; i > 0; i -= groupLength)
            {
                var start = i - groupLength < 0 ? 0 : i - groupLength;
                sb.Append(s, start, i - start);
            }
            return sb.ToString();
        }

        public static bool IsHex(string s)
        {
            // An empty string gives true.
            return s.All(IsHex);
        }

        public static bool IsHex(char c)
        {
            return (c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f');
        }
    }
}
