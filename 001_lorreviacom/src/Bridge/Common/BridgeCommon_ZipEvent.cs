/*
 * Argument types for the archive events. ZIPBeforeEntryEventArgs carries the entry name, its
 * 1-based number and the member total. ZIPEntryEventArgs adds progress bytes and the entry's byte
 * count. Both inherit Cancel from ZIPStartEventArgs, so their handlers can stop a save.
 * ZIPCompleteEventArgs derives straight from EventArgs and carries only the total.
 */
using System;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Common
{
    // ** ZIPBeforeEntryイベントの生成
    /// <summary>
    /// ZIPBeforeEntryイベントの生成情報
    /// </summary>
    public class ZIPBeforeEntryEventArgs : ZIPStartEventArgs
    {
        //////* フィールド
        private string m_EntryZIPLocation;
        /// <summary>
        /// The 1-based position of the entry being saved; ORGArchive.doSave increments it before
        /// each entry.
        /// </summary>
        private Int32 m_EntriesNumber;
        /// <summary>
        /// The member count at save time, the same for every event of one save.
        /// </summary>
        private Int32 m_EntriesTotal;

        //////***********************************
        ///// ***** プロパティ
        //////===================================
        /// <summary>
        /// エントリー名を取得する
        /// </summary>
        public string EntryZIPLocation
        {
            get { return m_EntryZIPLocation; }
        }

        /// <summary>
        /// 現在のファイル番号
        /// </summary>
        public Int32 EntriesNumber
        {
            get { return m_EntriesNumber; }
        }

        /// <summary>
        /// 総ファイル数
        /// </summary>
        public Int32 EntriesTotal
        {
            get { return m_EntriesTotal; }
        }

        /// <summary>
        /// 生成メソッド
        /// </summary>
        /// <param name="inEntryZIPLocation">エントリー名</param>
        /// <param name="inEntriesNumber">現在のファイル番号</param>
        /// <param name="inEntriesTotal">総ファイル数</param>
        public ZIPBeforeEntryEventArgs(string inEntryZIPLocation, Int32 inEntriesNumber, Int32 inEntriesTotal)
        {
            // The values are fixed at construction and exposed only through getters.
            m_EntryZIPLocation = inEntryZIPLocation;
            m_EntriesNumber = inEntriesNumber;
            m_EntriesTotal = inEntriesTotal;
        }
    } //--- class ZIPBeforeEntryEventArgs

    // ** ZIPProgressイベントの生成
    /// <summary>
    /// ZIPProgressイベントの生成情報
    /// </summary>
    public class ZIPEntryEventArgs : ZIPBeforeEntryEventArgs
    {
        //////* フィールド
        private long m_BytesTransferred;
        /// <summary>
        /// ORGArchive passes the source file's length here for every progress event of an entry.
        /// </summary>
        private long m_TotalBytesToTransfer;

        //////***********************************
        ///// ***** プロパティ
        //////===================================
        /// <summary>
        /// エントリー内での現在の転送バイト数
        /// </summary>
        public long BytesTransferred
        {
            // In the two-pass save this is an estimate built from half-chunk counts. Between
            // passes it is set to exactly half the source length, and the final event reports the
            // full length.
            get { return m_BytesTransferred; }
        }

        /// <summary>
        /// エントリー内での全転送バイト数
        /// </summary>
        public long TotalBytesToTransfer
        {
            get { return m_TotalBytesToTransfer; }
        }

        /// <summary>
        /// 生成メソッド
        /// </summary>
        /// <param name="inEntryZIPLocation">エントリー名</param>
        /// <param name="inEntriesNumber">現在のファイル番号</param>
        /// <param name="inEntriesTotal">総ファイル数</param>
        /// <param name="inBytesTransferred">エントリー内での現在の転送バイト数（読み、書き込みによって変わる）</param>
        /// <param name="inTotalBytesToTransfer">このエントリーのバイト数（読み、書き込みによって変わらない）</param>
        public ZIPEntryEventArgs(string inEntryZIPLocation, Int32 inEntriesNumber, Int32 inEntriesTotal, long inBytesTransferred, long inTotalBytesToTransfer)
            : base(inEntryZIPLocation, inEntriesNumber, inEntriesTotal)
        {
            // The two values can differ in size; see BytesTransferred for how ORGArchive fills the
            // first.
            m_BytesTransferred = inBytesTransferred;
            m_TotalBytesToTransfer = inTotalBytesToTransfer;
        }
    } //--- class ZIPEntryEventArgs

    // ** ZIPCompleteイベントの生成
    /// <summary>
    /// ZIPCompleteイベントの生成情報
    /// </summary>
    public class ZIPCompleteEventArgs : EventArgs
    {
        //////* フィールド
        private Int32 m_EntriesTotal;

        //////***********************************
        ///// ***** プロパティ
        //////===================================
        /// <summary>
        /// 総ファイル数
        /// </summary>
        public Int32 EntriesTotal
        {
            // Equal to the member count once the header has been written.
            get { return m_EntriesTotal; }
        }

        /// <summary>
        /// 生成メソッド
        /// </summary>
        /// <param name="inEntriesTotal">総ファイル数</param>
        public ZIPCompleteEventArgs(Int32 inEntriesTotal)
        {
            // There is no Cancel here, so a complete handler cannot stop the save.
            m_EntriesTotal = inEntriesTotal;
        }
    } //--- class ZIPCompleteEventArgs
}
