using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace lorrevia.com.Bridge.Common
{
    public class ConvertMethod
    {
        /// <summary>
        /// The mark at the head of the Base64 extension form: the text that follows is Base64 of
        /// UTF-8.
        /// </summary>
        public const string c_Base64ExtensionSign = "[8]";

        public static string String2Base64Extension(string inString)
        {
            return c_Base64ExtensionSign + Convert.ToBase64String(Encoding.UTF8.GetBytes(inString));
        }

        public static byte[] Int2BigEndianBytes(int inValue)
        {
            return new byte[] { (byte)(inValue >> 24), (byte)(inValue >> 16), (byte)(inValue >> 8), (byte)inValue };
        }

        public static int BigEndianBytes2Int(byte[] inBytes)
        {
            return (inBytes[0] << 24) | (inBytes[1] << 16) | (inBytes[2] << 8) | inBytes[3];
        }

        public static byte[] String2UTF8Byte(string inString)
        {
            return Encoding.UTF8.GetBytes(inString);
        }

        public static string UTF8Byte2String(byte[] inBytes)
        {
            return Encoding.UTF8.GetString(inBytes);
        }

        /// <summary>
        /// Puts a text on one line: every control character, line breaks included, becomes a
        /// space, and the ends are trimmed. Null stays null.
        /// </summary>
        public static string CleanupString(string inString)
        {
            if (inString == null)
            {
                return null;
            }
            return Regex.Replace(inString, @"\p{Cc}", " ").Trim();
        }

        /// <summary>
        /// Like CleanupString but keeps the lines: line breaks become "\r\n", other control
        /// characters except tabs become spaces, and each line end is trimmed.
        /// </summary>
        public static string CleanupString_MultiLine(string inString)
        {
            if (inString == null)
            {
                return null;
            }
            string[] _Lines = Regex.Split(inString, "\r\n|\r|\n");
            for (int _i = 0; _i < _Lines.Length; _i++)
            {
                _Lines[_i] = Regex.Replace(_Lines[_i], @"[\p{Cc}-[\t]]", " ").TrimEnd();
            }
            return string.Join("\r\n", _Lines).Trim('\r', '\n');
        }

        /// <summary>
        /// A text that is longer than the UTF-8 byte limit is cut at a character and ends with
        /// the overflow string, the whole within the limit.
        /// </summary>
        public static string ShrinkTextUseByteLength(string inString, string inOverflowString, int inMaximumByteLength)
        {
            if (inString == null || Encoding.UTF8.GetByteCount(inString) <= inMaximumByteLength)
            {
                return inString;
            }
            int _Limit = inMaximumByteLength - Encoding.UTF8.GetByteCount(inOverflowString);
            int _Length = 0;
            int _Bytes = 0;
            while (_Length < inString.Length)
            {
                int _CharLength = char.IsSurrogatePair(inString, _Length) ? 2 : 1;
                int _CharBytes = Encoding.UTF8.GetByteCount(inString.Substring(_Length, _CharLength));
                if (_Bytes + _CharBytes > _Limit)
                {
                    break;
                }
                _Bytes += _CharBytes;
                _Length += _CharLength;
            }
            return inString.Substring(0, _Length) + inOverflowString;
        }

        /// <summary>
        /// Replaces every key of the dictionary with its value in one pass, so a value put in is
        /// not replaced again; a longer key wins over a shorter one at the same place.
        /// </summary>
        public static string StringReplace(string inString, Dictionary<string, string> inReplaces, bool inIgnoreCase)
        {
            if (inReplaces.Count == 0)
            {
                return inString;
            }
            Dictionary<string, string> _Replaces = new Dictionary<string, string>(inReplaces, inIgnoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
            List<string> _Keys = new List<string>(inReplaces.Keys);
            _Keys.Sort((x, y) => y.Length.CompareTo(x.Length));
            string _Pattern = string.Join("|", _Keys.ConvertAll(Regex.Escape));
            return Regex.Replace(inString, _Pattern, m => _Replaces[m.Value] ?? string.Empty, inIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        public static string StringReplace(string inString, string inOldValue, string inNewValue, bool inIgnoreCase)
        {
            return StringReplace(inString, new Dictionary<string, string> { { inOldValue, inNewValue } }, inIgnoreCase);
        }

        public static int StringIndex(string inString, string inValue, bool inIgnoreCase)
        {
            return inString.IndexOf(inValue, inIgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        /// <summary>
        /// Puts a text on one line: a backslash becomes "\\", CR "\r" and LF "\n".
        /// Escape2NewLine reverses it.
        /// </summary>
        public static string NewLine2Escape(string inString)
        {
            return inString.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public static string Escape2NewLine(string inString)
        {
            StringBuilder _Result = new StringBuilder(inString.Length);
            for (int _i = 0; _i < inString.Length; _i++)
            {
                if (inString[_i] == '\\' && _i + 1 < inString.Length)
                {
                    _i++;
                    if (inString[_i] == 'r') { _Result.Append('\r'); }
                    else if (inString[_i] == 'n') { _Result.Append('\n'); }
                    else { _Result.Append(inString[_i]); }
                }
                else
                {
                    _Result.Append(inString[_i]);
                }
            }
            return _Result.ToString();
        }
    }
}
