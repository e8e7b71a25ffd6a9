namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// The values of one key of an INIFile; a single value is the first of them.
    /// </summary>
    public class INIItem
    {
        private string[] m_Params = new string[0];

        public INIItem(string inKey)
        {
            Key = inKey;
        }

        public string Key { get; private set; }

        /// <summary>
        /// Empty for a key that has no value; null is taken as empty.
        /// </summary>
        public string[] Params
        {
            get { return m_Params; }
            set { m_Params = value ?? new string[0]; }
        }

        public string GetStringSingleValue(string defaultValue)
        {
            return m_Params.Length == 0 ? defaultValue : m_Params[0];
        }

        public int GetIntSingleValue(int defaultValue)
        {
            int _Value;
            return m_Params.Length > 0 && int.TryParse(m_Params[0], out _Value) ? _Value : defaultValue;
        }

        public bool GetBoolSingleValue(bool defaultValue)
        {
            bool _Value;
            return m_Params.Length > 0 && bool.TryParse(m_Params[0], out _Value) ? _Value : defaultValue;
        }

        public void SetStringSingleValue(string inValue)
        {
            Params = new string[] { inValue ?? string.Empty };
        }

        public void SetIntSingleValue(int inValue)
        {
            SetStringSingleValue(inValue.ToString());
        }

        public void SetBoolSingleValue(bool inValue)
        {
            SetStringSingleValue(inValue.ToString());
        }
    }
}
