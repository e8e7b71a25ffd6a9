/*
 * Builds and parses the header record of a bridge or event log file: file ID, format version,
 * system code, module name, computer name and save time. One constructor takes its storage format
 * from the shared INIBRGLogSetting instance according to the log type, and EncodeString then
 * writes the six items as Base64Extension or as escaped plain text after the =BGLog= sign. The
 * string constructor runs the reverse path. It detects the format from that sign, requires exactly
 * six items and derives the log type from the file ID, throwing UserException otherwise. Titles
 * supplies column headings that differ by log type.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    //ブリッジログのヘッドレコード
    public class BRGLogHeader
    {

		//ログファイル種別
		public enum LogTypeCode
		{
			//ブリッジログ
			BridgeLog = 100,

			//イベントログ
			EventLog = 200,
		}

        //ブリッジ共通ログ文字列
        private const string c_BridgeLogFileID = "Bridge Common Log File";

        //ブリッジイベントログ文字列
        private const string c_EventLogFileID = "Bridge Event Log File";

        //現在のファイルフォーマット
        private const string c_CurrentFileVersion = "010000";

        //プレーン表記の符号
        internal const string c_PlainSign = "=BGLog=";


        //メンバー変数
        private LogTypeCode m_LogType;
        /// <summary>
        /// Column headings are built lazily on first read of Titles and kept for later reads.
        /// </summary>
        private string[] m_Titles;
        private string m_LogFileID;
        private string m_FileVersion;
        private string m_SystemCD;
        private string m_ModuleName;
        private string m_ComputerName;
        private UTCDateTime m_TimeStamp;


        //記録形式
        public BridgeLogFormatCode BridgeLogFormat { get; private set; }

		//種別
		public LogTypeCode LogType { get { return m_LogType; } }

        //タイトル
        public string[] Titles
        {
            get
            {
                if (m_Titles == null)
                {
                    // Both heading sets have six entries, and only the third and fourth columns
                    // differ between bridge and event logs.
                    if (m_LogType == LogTypeCode.BridgeLog) { m_Titles = new string[] { "Entry Type", "Time", "Sub Module", "Owner", "Message CD", "Message" }; }
                    else { m_Titles = new string[] { "Entry Type", "Time", "Log Name", "Source", "Message CD", "Message" }; }
                }
                return m_Titles;
            }
        }

        //ログファイルID
        public string LogFileID { get { return m_LogFileID; } }

        //ファイルバージョン
        public string FileVersion { get { return m_FileVersion; } }

        //ブリッジシステムコード
        public string SystemCD { get { return m_SystemCD; } }

        //モジュール名
        public string ModuleName { get { return m_ModuleName; } }

        //コンピュータ名
        public string ComputerName { get { return m_ComputerName; } }

        //ログ記録時刻
        public UTCDateTime TimeStamp { get { return m_TimeStamp; } }



        //コンストラクタ
        public BRGLogHeader(string inSystemCD, string inModuleName, UTCDateTime inSaveTime) : this(LogTypeCode.BridgeLog, inSystemCD, inModuleName, inSaveTime) { }
        public BRGLogHeader(LogTypeCode inLogType, string inSystemCD, string inModuleName, UTCDateTime inSaveTime)
        {
			m_LogType = inLogType;
			if (m_LogType == LogTypeCode.BridgeLog)
			{
				m_LogFileID = c_BridgeLogFileID;
				// The storage format comes from the shared settings at construction time, and
				// EncodeString later uses whatever was chosen here.
				BridgeLogFormat = INIBRGLogSetting.INIInstance.BRGLogHeadFormat;
			}
			else
			{
				m_LogFileID = c_EventLogFileID;
				BridgeLogFormat = INIBRGLogSetting.INIInstance.EventLogHeadFormat;
			}
            m_FileVersion = c_CurrentFileVersion;
            m_SystemCD = inSystemCD;
            m_ModuleName = inModuleName;
            // Computer name is taken from the running environment, not from a parameter.
            m_ComputerName = BRGEnvironments.ComputerName;
            m_TimeStamp = inSaveTime;
        }


        //コンストラクタ
        public BRGLogHeader(string inEncodeString)
        {
            // Parsing also records the detected format in BridgeLogFormat, so re-encoding the
            // parsed header produces the same style it was read in.
            EncodeString = inEncodeString;
        }

        //エンコード形式
        public string EncodeString
        {
            get
            {
                // The six items go in the fixed order that the setter reads back by index.
                BSTRX bstrX = new BSTRX(6);
                bstrX[0] = m_LogFileID;
                bstrX[1] = m_FileVersion;
                bstrX[2] = m_SystemCD;
                bstrX[3] = m_ModuleName;
                bstrX[4] = m_ComputerName;
                bstrX[5] = m_TimeStamp.SaveDateTimeWithMillisec;

                if (BridgeLogFormat == BridgeLogFormatCode.Base64Extension) { return bstrX.Base64Extension; }
                // Newlines in the plain text are escaped so the header stays on one line, and the
                // sign prefix is how the setter tells plain text from Base64Extension.
                return c_PlainSign + ConvertMethod.NewLine2Escape(bstrX.Plain);
            }

            private set
            {
                BSTRX bstrX;
                // Any string not starting with the plain sign is treated as Base64Extension.
                if (value.StartsWith(c_PlainSign))
                {
                    //プレーン
                    BridgeLogFormat = BridgeLogFormatCode.Plain;
                    bstrX = new BSTRX(ConvertMethod.Escape2NewLine(value.Substring(c_PlainSign.Length)), BSTRX.StringStyle.Plain);
                }
                else
                {
                    //外部形式
                    BridgeLogFormat = BridgeLogFormatCode.Base64Extension;
                    bstrX = new BSTRX(value, BSTRX.StringStyle.Base64Extension);
                }

                //アイテム数チェック
                if (bstrX.Items.Length != 6) { throw new UserException("Invalid Header Record Format"); }

                //システムCDチェック
                if (bstrX[0] == c_BridgeLogFileID) { m_LogType = LogTypeCode.BridgeLog; }
				else if (bstrX[0] == c_EventLogFileID) { m_LogType = LogTypeCode.EventLog; }
				else { throw new UserException("Invalid File ID"); }
                // The file ID is stored only after it has matched one of the two known IDs.
                m_LogFileID = bstrX[0];

                //属性設定
                m_FileVersion = bstrX[1];
                // The file version is stored as read, without comparing it to the current version
                // constant.
                m_SystemCD = bstrX[2];
                m_ModuleName = bstrX[3];
                m_ComputerName = bstrX[4];
                // The sixth item must be text that the UTCDateTime string constructor accepts.
                m_TimeStamp = new UTCDateTime(bstrX[5]);
            }
        }


    }
}
