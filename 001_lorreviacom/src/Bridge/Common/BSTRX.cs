using System;
using System.Collections.Generic;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A string list that keeps any text: the Plain form writes each item as its length, ':' and
    /// the text ("3:abc0:" holds "abc" and ""), so separators, line breaks and nested lists need no
    /// escaping; a null item is written as "". Base64Extension is "[8]" and the Base64 of the UTF-8
    /// Plain form.
    /// </summary>
    public class BSTRX : StringTable
    {
        public enum StringStyle
        {
            Plain = 100,
            Base64Extension = 200
        }

        public BSTRX(int inEntry) : base(inEntry) { }
        public BSTRX(string[] inItems) : base(inItems) { }
        public BSTRX(string inString, StringStyle inStringStyle) : base(doParse(inString, inStringStyle)) { }

        public string Plain
        {
            get
            {
                StringBuilder _Plain = new StringBuilder();
                foreach (string _Item in Items)
                {
                    string _Text = _Item ?? string.Empty;
                    _Plain.Append(_Text.Length).Append(':').Append(_Text);
                }
                return _Plain.ToString();
            }
        }

        public string Base64Extension
        {
            get { return ConvertMethod.String2Base64Extension(Plain); }
        }

        private static List<string> doParse(string inString, StringStyle inStringStyle)
        {
            string _Plain = inString ?? string.Empty;
            if (inStringStyle == StringStyle.Base64Extension)
            {
                if (!_Plain.StartsWith(ConvertMethod.c_Base64ExtensionSign))
                {
                    throw new UserException("BSTRX Format Error");
                }
                _Plain = Encoding.UTF8.GetString(Convert.FromBase64String(_Plain.Substring(ConvertMethod.c_Base64ExtensionSign.Length)));
            }
            List<string> _Items = new List<string>();
            int _Position = 0;
            while (_Position < _Plain.Length)
            {
                int _Colon = _Plain.IndexOf(':', _Position);
                int _Length;
                if (_Colon < 0 || !int.TryParse(_Plain.Substring(_Position, _Colon - _Position), out _Length)
                    || _Length < 0 || _Colon + 1 + _Length > _Plain.Length)
                {
                    throw new UserException("BSTRX Format Error");
                }
                _Items.Add(_Plain.Substring(_Colon + 1, _Length));
                _Position = _Colon + 1 + _Length;
            }
            return _Items;
        }
    }
}
