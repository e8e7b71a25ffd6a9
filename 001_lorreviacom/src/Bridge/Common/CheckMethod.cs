/*
 * Small static checks: regular-expression matching in which a null input is matched as an empty
 * string, a display-width count, and a byte-array equality test.
 */
using System.Text.RegularExpressions;

namespace lorrevia.com.Bridge.Common
{
    public class CheckMethod
    {
        public static bool RegularExpression(string inInput, string inPattern)
        {
            return RegularExpression(inInput, inPattern, false);
        }

        public static bool RegularExpression(string inInput, string inPattern, bool inIgnoreCase)
        {
            return Regex.IsMatch(inInput ?? string.Empty, inPattern, inIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        /// <summary>
        /// The display width of a text: 1 for each ASCII or half-width katakana character, 2 for
        /// any other (full-width) character.
        /// </summary>
        public static int AllowedStringLength(string inString)
        {
            int _Length = 0;
            foreach (char _Char in inString)
            {
                // Example: "aｱあ" counts 1 + 1 + 2 = 4. Each half of a surrogate pair is at least
                // 0x80, so such a character counts 4.
                _Length += (_Char < 0x80 || (_Char >= 0xFF61 && _Char <= 0xFF9F)) ? 1 : 2;
            }
            return _Length;
        }

        public static bool CompareBytes(byte[] inX, byte[] inY)
        {
            // Arrays of different length differ at once; otherwise the loop returns at the first
            // unequal byte. A null array throws on its Length.
            if (inX.Length != inY.Length)
            {
                return false;
            }
            for (int _i = 0; _i < inX.Length; _i++)
            {
                if (inX[_i] != inY[_i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
