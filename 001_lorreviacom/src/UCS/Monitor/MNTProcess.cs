/*
 * Records how many instances of a named process were found, along with a separate display name. A
 * record is built either from values or from a BSTRX record. In the value path, the four-argument
 * constructor chains to the full one with null owner, node and occurred time. In a BSTRX record,
 * +0 holds the name, +1 is an empty slot and +2 holds the count. The display name at +3 is
 * optional: shorter records fall back to the process name when read and gain the slot when SetItem
 * writes them.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
    //***************************************************************
    //  MNTProcessインスタンスは、torimaが行う定時チェックにより、
    //  収集した、プロセスの情報を持ちます。
    //***************************************************************

    // UCS_ProcessライトデータレコードをMNTProcessインスタンスに変換

    public class MNTProcess : MNTBase
    {
        //***************************************************************
        //  インスタンス変数
        //***************************************************************

        private string m_ProcessName;               // プロセス名
        private int m_ProcessCount;                 // プロセス数

        //***************************************************************
        //  プロパティ
        //***************************************************************

        public string ProcessName
        {
            get { return m_ProcessName; }
        }

        public int ProcessCount
        {
            get { return m_ProcessCount; }
        }

        public string DisplayProcessName { get; private set; }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        public MNTProcess(WatcherTypeCode inWatcherType, string inProcessName, int inProcessCount, string inDisplayProcessName)
            : this(inWatcherType, null, null, null, inProcessName, inProcessCount, inDisplayProcessName, null)
        {
        }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        public MNTProcess(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inProcessName, int inProcessCount, string inDisplayProcessName, UTCDateTime inOccurredTime)
            : base(MonitorRecTypeCode.Process, inWatcherType, NewestVersionBaseItemCount + 4, inOwnerID, inOwnerCD, inNodeID, inOccurredTime)
        {
            // Four class-specific items follow the base ones, in slots +0 to +3.
            m_ProcessName = inProcessName;
            m_ProcessCount = inProcessCount;
            DisplayProcessName = inDisplayProcessName;
        }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        // BSTRXデータから変換

        public MNTProcess(BSTRX inBSTRX)
            : base(inBSTRX)
        {
            // プロセス名とプロセス数を取得

            m_ProcessName = BSTRX[BaseItemCount + 0];
            // Slot +1 is skipped on read, and SetItem fills it with an empty string to keep the
            // count at +2. int.Parse throws on non-numeric text.
            m_ProcessCount = int.Parse(BSTRX[BaseItemCount + 2]);

            if (BSTRX.Items.Length < BaseItemCount + 4)
            {
                // Records without slot +3 reuse the process name, so both branches assign
                // DisplayProcessName.
                DisplayProcessName = m_ProcessName;
            }
            else
            {
                DisplayProcessName = BSTRX[BaseItemCount + 3];
            }
        }

        //***************************************************************
        //  セットアイテム(BSTRXのBaseItemCountからm_ItemCount分を
        //  設定する)
        //***************************************************************

        // インスタンス変数からBSTRXインスタンスに値を設定

        public override void SetItem()
        {
            // プロセス名とプロセス数を設定

            BSTRX[BaseItemCount + 0] = m_ProcessName;
            // Keeps the fixed offsets; the constructor never reads this slot.
            BSTRX[BaseItemCount + 1] = string.Empty;
            BSTRX[BaseItemCount + 2] = m_ProcessCount.ToString();
            if (BSTRX.Items.Length < BaseItemCount + 4)
            {
                // The append lands at +3 only when the record has exactly three extra items, the
                // short form the constructor reads.
                BSTRX.ItemList.Add(DisplayProcessName);
            }
            else
            {
                BSTRX[BaseItemCount + 3] = DisplayProcessName;
            }
        }

        //***************************************************************
        //  メッセージコードの取得（プロパティ）
        //***************************************************************

        public override string MessageCD_A
        {
            get
            {
                // Message codes are fixed; only A and B are overridden here.
                return "0040-010-A";
            }
        }

        public override string MessageCD_B
        {
            get { return "0040-010-B"; }
        }

        public override AlterString[] GetAlterStrings()
        {
            // ProcessCount gets group separators, so 12345 becomes 12,345 with comma separators;
            // the names are passed as stored.
            return new AlterString[]
            {
                new AlterString("%ProcessName%", ProcessName),
                new AlterString("%ProcessCount%", ProcessCount.ToString("#,##0")),
                new AlterString("%DisplayProcessName%", DisplayProcessName)
            };
        }

        //***************************************************************
        //  データのクリーンアップ（オーバーライド）
        //***************************************************************

        public override void CleanupData()
        {
            // Base cleanup runs first, then both names go through the same single-line cleanup.
            base.CleanupData();

            m_ProcessName = ConvertMethod.CleanupString(m_ProcessName);
            DisplayProcessName = ConvertMethod.CleanupString(DisplayProcessName);
        }
    }
}
