/*
 * Holds one filter rule for bridge log records and decides whether a record from a named module
 * passes it. The rule is either built empty, with every field cleared to "match anything", or
 * parsed from the seven-field CSV that CSVString also produces, so a saved filter can be read
 * back. CheckFilter requires the module name pattern and then applies each other field only when
 * it is set. Text fields are matched through CheckMethod.RegularExpression using the IgnoreCase
 * flag, while the record type and message code are compared as exact integers.
 */
namespace lorrevia.com.Bridge.Common
{
    //ブリッジログのレコードのフィルタ
    public class BRGLogFilter
    {
        //メンバー変数
        private string m_ModuleName;
        /// <summary>
        /// Empty string in any text field, or -1 in either integer field, means that field places
        /// no condition on a record.
        /// </summary>
        private string m_SubModule;
        private string m_OwnerCD;
        private int m_LogRecTypeInt;
        private int m_MessageCD;
        private string m_WriteMessage;
        /// <summary>
        /// Defaults to true and is passed as the case flag to every pattern match in CheckFilter.
        /// </summary>
        private bool m_IgnoreCase;


        //フィルタするモジュール名
        public string ModuleName { get { return m_ModuleName; } }

        //フィルタするサブモジュール名
        public string SubModule { get { return m_SubModule; } }

        //フィルタするオーナー
        public string OwnerCD { get { return m_OwnerCD; } }

        //フィルタするログレコード種別
        public int LogRecTypeInt { get { return m_LogRecTypeInt; } }

        //フィルタするメッセージコード
        public int MessageCD { get { return m_MessageCD; } }

        //フィルタする書き込みメッセージ
        public string WriteMessage { get { return m_WriteMessage; } }

        //大文字小文字を無視て検索する
        public bool IgnoreCase { get { return m_IgnoreCase; } }


        //コンストラクタ
        public BRGLogFilter()
        {
            // Puts every field in its "no condition" state, so a filter built this way has an
            // empty ModuleName and CheckFilter rejects every record.
            doClear();
        }

        //初期化
        private void doClear()
        {
            m_ModuleName = string.Empty;
            m_SubModule = string.Empty;
            m_OwnerCD = string.Empty;
            m_LogRecTypeInt = -1;
            m_MessageCD = -1;
            m_WriteMessage = string.Empty;
            // Cleared state matches on the module name only once ModuleName is set, because every
            // other field is skipped while empty or -1.
            m_IgnoreCase = true;
        }


        //コンストラクタ
        public BRGLogFilter(string inCSVString)
        {
            // Goes through the private setter, which clears all fields first and then fills as
            // many as the CSV supplies.
            CSVString = inCSVString;
        }

        //文字形式
        public string CSVString
        {
            get
            {
                // Field order is module, sub module, owner, record type, message code, message,
                // ignore case, and the setter reads them back in the same order.
                CSV csv = new CSV(7);
                csv[0] = m_ModuleName;
                csv[1] = m_SubModule;
                csv[2] = m_OwnerCD;
                // The -1 sentinel is written as an empty field rather than "-1", and the setter
                // leaves an empty field at -1, so "no condition" survives a round trip.
                if (m_LogRecTypeInt == -1) { csv[3] = string.Empty; }
                else { csv[3] = m_LogRecTypeInt.ToString(); }
                if (m_MessageCD == -1) { csv[4] = string.Empty; }
                else { csv[4] = m_MessageCD.ToString(); }
                csv[5] = m_WriteMessage;
                // bool.ToString writes "True" or "False", which bool.Parse in the setter accepts.
                csv[6] = m_IgnoreCase.ToString();

                return csv.Plain;
            }

            private set
            {
                //初期化
                doClear();

                //設定情報
                CSV csv = new CSV(value, CSV.StringStyle.Plain);
                // A shorter CSV stops early and leaves the remaining fields cleared; for example
                // "Mod,Sub" gives ModuleName "Mod", SubModule "Sub", both integers -1, an empty
                // message and IgnoreCase true.
                if (csv.Items.Length < 1) { return; }
                m_ModuleName = csv[0];
                if (csv.Items.Length < 2) { return; }
                m_SubModule = csv[1];
                if (csv.Items.Length < 3) { return; }
                m_OwnerCD = csv[2];

                if (csv.Items.Length < 4) { return; }
                // Non-empty numeric or boolean text is parsed with int.Parse or bool.Parse, which
                // throw on text they cannot read instead of keeping the default.
                if (csv[3].Length != 0) { m_LogRecTypeInt = int.Parse(csv[3]); }
                if (csv.Items.Length < 5) { return; }
                if (csv[4].Length != 0) { m_MessageCD = int.Parse(csv[4]); }
                if (csv.Items.Length < 6) { return; }
                m_WriteMessage = csv[5];
                if (csv.Items.Length < 7) { return; }
                if (csv[6].Length != 0) { m_IgnoreCase = bool.Parse(csv[6]); }
            }
        }



        //フィルタ確認
        public bool CheckFilter(string inModuleName, BRGLogRecord inBRGLogRecord)
        {
            //モジュール名確認
            if (m_ModuleName.Length == 0) { return false; }
            // The module name is compared with the caller's module name, not with a field of the
            // record.
            if (!CheckMethod.RegularExpression(inModuleName, m_ModuleName, m_IgnoreCase)) { return false; }

            //サブモジュール名確認
            if (m_SubModule.Length != 0 && !CheckMethod.RegularExpression(inBRGLogRecord.SubModule, m_SubModule, m_IgnoreCase)) { return false; }

            //オーナーCD確認
            if (m_OwnerCD.Length != 0 && !CheckMethod.RegularExpression(inBRGLogRecord.OwnerCD, m_OwnerCD, m_IgnoreCase)) { return false; }

            //ログレコード種別確認
            if (m_LogRecTypeInt != -1 && m_LogRecTypeInt != (int)inBRGLogRecord.LogRecType) { return false; }

            //メッセージコード確認
            if (m_MessageCD != -1 && m_MessageCD != inBRGLogRecord.MessageCD) { return false; }

            //書き込みメッセージ確認
            if (m_WriteMessage.Length != 0 && !CheckMethod.RegularExpression(inBRGLogRecord.Message, m_WriteMessage, m_IgnoreCase)) { return false; }

            //全項目クリア
            return true;
        }
    }
}
