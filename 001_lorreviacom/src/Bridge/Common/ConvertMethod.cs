using System;
using System.Text;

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
