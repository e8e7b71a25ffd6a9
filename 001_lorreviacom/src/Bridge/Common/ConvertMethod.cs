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
