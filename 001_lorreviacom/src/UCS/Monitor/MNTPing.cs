/*
 * Holds the outcome of a ping check against one endpoint. It keeps display and use forms of the
 * endpoint, success and failure counts, minimum, maximum and average response times in
 * milliseconds, and a message. A record is built either from those values or from a BSTRX record
 * whose eight class-specific items sit at fixed offsets +0 to +7. SetItem writes them back in the
 * same order, so the two sides must change together. MessageCD_A picks its code from the success
 * count, GetAlterStrings exposes the values as placeholders, and CleanupData normalises the
 * strings after the base cleanup.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
    //***************************************************************
    //  MNTPingインスタンスは、torimaが行う定時チェックにより、
    //  収集した、Pingチェックの情報を持ちます。
    //***************************************************************

    // UCS_PingライトデータレコードをMNTPingインスタンスに変換

    public class MNTPing : MNTBase
    {
        //***************************************************************
        //  インスタンス変数
        //***************************************************************

        private string m_ForDisplayEndpoint;    // 表示用endpoint
        private string m_ForUseEndpoint;        // 使用時用endpoint
        private int m_SuccessCount;             // 成功回数
        private int m_FailureCount;             // 失敗回数
        private long m_MinimumResponseTimeMilliSeconds;      // 最小応答時間
        private long m_MaximumResponseTimeMilliSeconds;      // 最大応答時間
        private long m_AverageResponseTimeMilliSeconds;      // 平均応答時間
        private string m_Message;               // Pingのメッセージ

        //***************************************************************
        //  プロパティ
        //***************************************************************

        public string ForDisplayEndpoint
        {
            get { return m_ForDisplayEndpoint; }
        }

        public string ForUseEndpoint
        {
            get { return m_ForUseEndpoint; }
        }

        public int SuccessCount
        {
            get { return m_SuccessCount; }
        }

        public int FailCount
        {
            get { return m_FailureCount; }
        }

        public long MinimumResponseTimeMilliSeconds
        {
            get { return m_MinimumResponseTimeMilliSeconds; }
        }

        public long MaximumResponseTimeMilliSeconds
        {
            get { return m_MaximumResponseTimeMilliSeconds; }
        }

        public long AverageResponseTimeMilliSeconds
        {
            get { return m_AverageResponseTimeMilliSeconds; }
        }

        public long TotalAverageResponseTimeMilliSeconds
        {
            // Multiplies the stored average by the success count; 12 ms with 5 successes gives 60.
            // With zero successes the result is 0, whatever the average.
            get { return AverageResponseTimeMilliSeconds * SuccessCount; }
        }

        public string Message
        {
            get { return m_Message; }
        }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        public MNTPing(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inForDisplayEndpoint, string inForUseEndpoint, int inSuccessCount, int inFailCount, long inMinimumResponseTimeMilliSeconds, long inMaximumResponseTimeMilliSeconds, long inAverageResponseTimeMilliSeconds, string inMessage)
            : base(MonitorRecTypeCode.Ping, inWatcherType, NewestVersionBaseItemCount + 8, inOwnerID, inOwnerCD, inNodeID, null)
        {
            // Eight class-specific items follow the base ones, matching offsets +0 to +7. Owner
            // and node go to the base, and the occurred time is passed as null.
            m_ForDisplayEndpoint = inForDisplayEndpoint;
            m_ForUseEndpoint = inForUseEndpoint;
            m_SuccessCount = inSuccessCount;
            m_FailureCount = inFailCount;
            m_MinimumResponseTimeMilliSeconds = inMinimumResponseTimeMilliSeconds;
            m_MaximumResponseTimeMilliSeconds = inMaximumResponseTimeMilliSeconds;
            m_AverageResponseTimeMilliSeconds = inAverageResponseTimeMilliSeconds;
            m_Message = inMessage;
        }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        // BSTRXデータから変換

        public MNTPing(BSTRX inBSTRX)
            : base(inBSTRX)
        {
            // Endpointの取得

            m_ForDisplayEndpoint = BSTRX[BaseItemCount + 0];
            // Reads through the BSTRX property, not the inBSTRX parameter, after the base
            // constructor has run.
            m_ForUseEndpoint = BSTRX[BaseItemCount + 1];

            // 回数の取得

            m_SuccessCount = int.Parse(BSTRX[BaseItemCount + 2]);
            // int.Parse and long.Parse throw on non-numeric or out-of-range text, so a malformed
            // count or time aborts the whole conversion.
            m_FailureCount = int.Parse(BSTRX[BaseItemCount + 3]);

            // 時間の取得

            m_MinimumResponseTimeMilliSeconds = long.Parse(BSTRX[BaseItemCount + 4]);
            m_MaximumResponseTimeMilliSeconds = long.Parse(BSTRX[BaseItemCount + 5]);
            m_AverageResponseTimeMilliSeconds = long.Parse(BSTRX[BaseItemCount + 6]);

            // メッセージの取得

            m_Message = BSTRX[BaseItemCount + 7];
        }

        //***************************************************************
        //  セットアイテム(BSTRXのBaseItemCountからm_ItemCount分を
        //  設定する)
        //***************************************************************

        // インスタンス変数からBSTRXインスタンスに値を設定

        public override void SetItem()
        {
            // Endpointの設定

            BSTRX[BaseItemCount + 0] = m_ForDisplayEndpoint;
            // Mirrors the constructor's offsets exactly; a change to one order must be made in the
            // other.
            BSTRX[BaseItemCount + 1] = m_ForUseEndpoint;

            // 回数の設定

            BSTRX[BaseItemCount + 2] = m_SuccessCount.ToString();
            // Counts and times are written with plain ToString, the form int.Parse and long.Parse
            // read back.
            BSTRX[BaseItemCount + 3] = m_FailureCount.ToString();

            // 時間の設定

            BSTRX[BaseItemCount + 4] = m_MinimumResponseTimeMilliSeconds.ToString();
            BSTRX[BaseItemCount + 5] = m_MaximumResponseTimeMilliSeconds.ToString();
            BSTRX[BaseItemCount + 6] = m_AverageResponseTimeMilliSeconds.ToString();

            // メッセージの設定

            BSTRX[BaseItemCount + 7] = m_Message;
        }

        //***************************************************************
        //  メッセージコードの取得（プロパティ）
        //***************************************************************

        public override string MessageCD_A
        {
            get
            {
                // Zero successes selects code 010 and one or more selects 011, regardless of
                // FailCount. For example, 0 successes and 4 failures gives 0010-010-A.
                if (SuccessCount == 0)
                {
                    return "0010-010-A";
                }
                else
                {
                    return "0010-011-A";
                }
            }
        }

        public override string MessageCD_B
        {
            // The remaining message codes are fixed and do not depend on the counts.
            get { return "0010-010-B"; }
        }

        public override string MessageCD_C
        {
            get { return "0010-010-C"; }
        }

        public override string MessageCD_D
        {
            get { return "0010-010-D"; }
        }

        public override AlterString[] GetAlterStrings()
        {
            // Endpoints and message are passed as stored, while counts and times get group
            // separators; for example, 1234 becomes 1,234 with comma separators.
            return new AlterString[]
            {
                new AlterString("%ForDisplayEndpoint%", ForDisplayEndpoint),
                new AlterString("%ForUseEndpoint%", ForUseEndpoint),
                new AlterString("%PingMessage%", Message),
                new AlterString("%SuccessCount%", SuccessCount.ToString("#,##0")),
                new AlterString("%FailCount%", FailCount.ToString("#,##0")),
                new AlterString("%MinimumResponseTime%", MinimumResponseTimeMilliSeconds.ToString("#,##0")),
                new AlterString("%AverageResponseTime%", AverageResponseTimeMilliSeconds.ToString("#,##0")),
                new AlterString("%MaximumResponseTime%", MaximumResponseTimeMilliSeconds.ToString("#,##0"))
            };
        }

        //***************************************************************
        //  データのクリーンアップ（オーバーライド）
        //***************************************************************

        public override void CleanupData()
        {
            // Base cleanup runs before this class's strings are cleaned. Only the message uses the
            // multi-line variant.
            base.CleanupData();

            m_ForDisplayEndpoint = ConvertMethod.CleanupString(m_ForDisplayEndpoint);
            m_ForUseEndpoint = ConvertMethod.CleanupString(m_ForUseEndpoint);
            m_Message = ConvertMethod.CleanupString_MultiLine(m_Message);
        }
    }
}
