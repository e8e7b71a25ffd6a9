/*
 * Turns a string list into one comma-separated line through Plain, and reads such a line back
 * through doParse, which the string constructors call before StringTable gets the items. Plain
 * quotes only the items that need it. doParse reads character by character and tracks whether it
 * is inside quotes. A null item is written like an empty one.
 */
using System.Collections.Generic;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A string list in comma-separated form: an item holding a comma, a double quote or a line
    /// break is quoted, with its quotes doubled. "" reads as no items.
    /// </summary>
    public class CSV : StringTable
    {
        public enum StringStyle
        {
            Plain = 100
        }

        public CSV() : base() { }
        public CSV(int inEntry) : base(inEntry) { }
        public CSV(string inPlain) : this(inPlain, StringStyle.Plain) { }
        public CSV(string inString, StringStyle inStringStyle) : base(doParse(inString)) { }

        public string Plain
        {
            get
            {
                StringBuilder _Plain = new StringBuilder();
                string[] _Items = Items;
                for (int _i = 0; _i < _Items.Length; _i++)
                {
                    string _Item = _Items[_i] ?? string.Empty;
                    if (_i > 0)
                    {
                        _Plain.Append(',');
                    }
                    // Example: the items a, b,c and x"y are written as a,"b,c","x""y".
                    if (_Item.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                    {
                        _Plain.Append('"').Append(_Item.Replace("\"", "\"\"")).Append('"');
                    }
                    else
                    {
                        _Plain.Append(_Item);
                    }
                }
                return _Plain.ToString();
            }
        }

        private static List<string> doParse(string inPlain)
        {
            List<string> _Items = new List<string>();
            if (string.IsNullOrEmpty(inPlain))
            {
                return _Items;
            }
            StringBuilder _Item = new StringBuilder();
            bool _Quoted = false;
            for (int _i = 0; _i < inPlain.Length; _i++)
            {
                char _Char = inPlain[_i];
                if (_Quoted)
                {
                    if (_Char != '"')
                    {
                        _Item.Append(_Char);
                    }
                    else if (_i + 1 < inPlain.Length && inPlain[_i + 1] == '"')
                    {
                        // Two quotes inside quotes stand for one quote, and both are consumed. A
                        // single quote closes the quoting.
                        _Item.Append('"');
                        _i++;
                    }
                    else
                    {
                        _Quoted = false;
                    }
                }
                else if (_Char == '"')
                {
                    // A quote may open anywhere in an item, and text after a closing quote joins
                    // the same item: ab"c,d"e reads as the one item abc,de.
                    _Quoted = true;
                }
                else if (_Char == ',')
                {
                    // A comma outside quotes ends the item, so a,,b gives three items with an
                    // empty middle one.
                    _Items.Add(_Item.ToString());
                    _Item.Clear();
                }
                else
                {
                    _Item.Append(_Char);
                }
            }
            // The last item is added after the loop, so a trailing comma yields a final empty
            // item. An unclosed quote keeps the rest of the text as one item.
            _Items.Add(_Item.ToString());
            return _Items;
        }
    }
}
