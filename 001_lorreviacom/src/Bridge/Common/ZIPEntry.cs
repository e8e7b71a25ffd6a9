using System;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// ZIPファイル内のエントリ情報
	/// </summary>
    /// 
    /// <remarks>
    /// ＜概　要＞
    /// ZIPファイル内のエントリ情報を扱う為の各プロパティが実装されています。
    /// ＜動作環境＞
    /// Microsoft .NET Framework 2.0　以上
    /// ＜特　記＞
    /// なし
    /// </remarks>
	public abstract class ZIPEntry
	{
        /// <summary>
        /// 内部コンストラクター
        /// </summary>
        internal ZIPEntry()
        {
        }

        /// <summary>
        /// （ゲッタのみ）格納ファイル名 
        /// </summary>
        public abstract string FileName { get; }

		/// <summary>
        /// （ゲッタのみ）格納ファイルサイズ 
		/// </summary>
		public abstract Int64 UncompressedSize { get; }
	} //=== class ZIPEntry
}
