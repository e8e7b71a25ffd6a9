/*
 * Defines the archive abstraction and one concrete format. ZIPArchive holds the shared settings:
 * target path, compatibility level, compression level and password. It creates a private temporary
 * folder on first use and deletes it on release. Its static GetZIPArchive overloads pick
 * ORGArchive or IonicArchive from INIBRGArchive.CreateArchiveType. ORGArchive keeps each
 * registered file as a member of an ORGRec_Header, so callers add files or folders first and then
 * call Save or SaveAs. Saving deletes any existing target, appends each member's bytes and finally
 * appends the header, its length and the file ID, raising the start, before-entry, progress and
 * complete events along the way.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace lorrevia.com.Bridge.Common
{
	/// <summary>
	/// ZIP形式の圧縮ファイル
	/// </summary>
    /// <remarks>
	/// ＜概　要＞
	/// ZIP形式の圧縮ファイルを扱う為のインタフェースです。
	/// ZIPファイルの新規作成、既存ファイルの内容確認、取出しが行えます。
	/// ＜動作環境＞
	/// Microsoft .NET Framework 2.0　以上
	/// ＜特　記＞
	/// 各プロパティのGetメソッド,戻り値ステータス情報は　[BridgeCommon_Zip.chm]  を参照してください。
    /// </remarks>
	public abstract class ZIPArchive : DisposeBase
	{
        ///==================================================
        /// ================ 定数・列挙型の定義
        ///==================================================
		/// <summary>
		/// 互換性ﾚﾍﾞﾙｺｰﾄﾞ
		/// </summary>
		public enum CompatibilityTypeCode
		{
			/// <summary>
			/// 日本独自
			/// </summary>
			JapaneseStandard = 100,

			/// <summary>
            /// BRG標準形式
			/// </summary>
			BridgeStandard = 500,

            /// <summary>
            ///  その他
            /// </summary>
            Neutral = 9999
		}	//--- CompatibilityTypeCode

		/// <summary>
		/// 圧縮ﾚﾍﾞﾙｺｰﾄﾞ
		/// </summary>
		public enum CompressLevelCode
		{
			/// <summary>
			/// 無圧縮
			/// </summary>
			None			  = 0,

			/// <summary>
			/// 圧縮ﾚﾍﾞﾙ1
			/// </summary>
			BestSpeed		  = 1,

			/// <summary>
			/// 圧縮ﾚﾍﾞﾙ6
			/// </summary>
			Default			  = 6,

			/// <summary>
            /// 最高圧縮率
			/// </summary>
			BestCompression   = 9
		}	//--- CompressLevelCode

		//////***********************************
		///// ***** イベント・ハンドラ 定義
		//////===================================

		/// <summary>
		/// ZIP圧縮イベント・ハンドラ
		/// </summary>
		public ZIPStartEventHandler ZIPStartEvent;
        /// <summary>
        /// ZIP圧縮前エントリー毎イベント・ハンドラ
        /// </summary>
        public ZIPBeforeEntryEventHandler ZIPBeforeEntryEvent;
        /// <summary>
        /// ZIP圧縮中エントリー毎イベント・ハンドラ
        /// </summary>
        public ZIPEntryEventHandler ZIPEntryEvent;
        /// <summary>
        /// ZIP圧縮完了イベント・ハンドラ
        /// </summary>
        public ZIPCompleteEventHandler ZIPCompleteEvent;

        ///==================================================
        /// ================ 内部変数の定義
        ///==================================================
		private	string					    m_ZIPFilePath         = null;
		/// <summary>
		/// Null until TempFileFolderPath is first read; doRelease treats null as nothing to delete.
		/// </summary>
		private	string					    m_TempFileFolderPath  = null;
		/// <summary>
		/// Set only by the constructor chain and exposed read-only through CompatibilityLevel.
		/// </summary>
		private	CompatibilityTypeCode		m_CompatibilityLevel;
		/// <summary>
		/// ORGArchive.doInitialize reads this only to choose between no compression and GZIP.
		/// </summary>
		private	CompressLevelCode		    m_CompressLevel;
        /// <summary>
        /// An empty password selects no encryption in ORGArchive.doInitialize; the shorter
        /// constructors pass String.Empty here.
        /// </summary>
        private string                      m_Password;

        ///==================================================
        /// ================ 抽象メソッドの定義
        ///==================================================
        /// <summary>
        /// ZIPファイルの保存実行
        /// </summary>
        /// <returns>処理結果 (true:成功 / false:失敗)</returns>
        public abstract bool Save();
        /// <summary>
        /// ZIPファイルの保存実行
        /// </summary>
        /// <param name="inZIPFilePath">保存先ファイル名</param>
        /// <returns>処理結果 (true:成功 / false:失敗)</returns>
        public abstract bool SaveAs(string inZIPFilePath);
        ///! ** ZIPエントリーの追加
        /// <summary>
        /// ZIPエントリーの追加
        /// </summary>
        /// <param name="inEntryName">エントリーズの名称</param>
        /// <param name="inFilePath">追加元のファイルパス</param>
        public abstract void AddFileAsEntryName(string inEntryName, string inFilePath);
        /// <summary>
        /// ZIPエントリーの追加
        /// </summary>
        /// <param name="inEntryName">エントリーズの名称</param>
        /// <param name="inFileInfo">追加元のファイル情報</param>
        public abstract void AddFileAsEntryName(string inEntryName, FileInfo inFileInfo);
        /// <summary>
        /// ZIPエントリーの追加
        /// </summary>
        /// <param name="inFilePath">追加元のファイルパス</param>
        public abstract void AddFile(string inFilePath);
        /// <summary>
        /// ZIPエントリーの追加
        /// </summary>
        /// <param name="inFileInfo">追加元のファイル情報</param>
        public abstract void AddFile(FileInfo inFileInfo);
        /// <summary>
        /// ZIPエントリーの追加
        /// </summary>
        /// <param name="inFolderPath">追加元のフォルダー情報</param>
        public abstract void AddFolder(string inFolderPath);
        /// <summary>
        /// ZIPエントリーの追加
        /// </summary>
        /// <param name="inDirectoryInfo">追加元のフォルダー情報</param>
        public abstract void AddFolder(DirectoryInfo inDirectoryInfo);
        ///! ** ZIPEntryの取得
        /// <summary>
        /// ZIPエントリー情報の取得
        /// </summary>
        /// <returns>ZIPエントリー配列</returns>
        public abstract ZIPEntry[] GetZIPEntries();
        ///! ** ZIPEntryの存在確認
        /// <summary>
        /// ZIPエントリー情報の存在確認
        /// </summary>
        /// <param name="inEntryName">エントリー名</param>
        /// <returns>存在確認結果 (true:存在する / false:存在しない)</returns>
        public abstract bool ContainsZIPEntry(string inEntryName);
        ///! ** ZIPEntryの取得
        /// <summary>
        /// ZIPエントリー情報の取得
        /// </summary>
        /// <param name="inEntryName">エントリー名</param>
        /// <returns>ZIPエントリー情報</returns>
        public abstract ZIPEntry GetZIPEntry(string inEntryName);

        ///==================================================
        /// ================ 生成メソッドの定義
        ///==================================================
        /// <summary>新規にブリッジ標準圧縮フォーマットの ZIPArchive クラスのインスタンスを生成します。</summary>
        /// <returns>ZIPArchive クラスのインスタンス</returns>
        /// <remarks>圧縮フォーマットは、圧縮なしを含めてブリッジ標準圧縮フォーマットが選択されます。</remarks>
        public static ZIPArchive GetZIPArchive()
        {
            // Only the Original setting yields an ORGArchive: its case breaks out of the switch to
            // the return below. IonicZip and any other value fall through to default and return an
            // IonicArchive. Every overload below repeats this dispatch and only forwards different
            // arguments.
            switch (INIBRGArchive.CreateArchiveType)
            {
                case INIBRGArchive.ArchiveTypeCode.Original:
                    break;
                case INIBRGArchive.ArchiveTypeCode.IonicZip:
                default:
                    return new IonicArchive();
            }
            return new ORGArchive();
        }

        /// <summary>新規に指定された互換性ﾚﾍﾞﾙの ZIPArchive クラスのインスタンスを生成します。</summary>
        /// <param name="inCompatibilityLevel">アロケートする ZIP ファイルの互換性ﾚﾍﾞﾙ</param>
        /// <returns>ZIPArchive クラスのインスタンス</returns>
        public static ZIPArchive GetZIPArchive(CompatibilityTypeCode inCompatibilityLevel)
        {
            // Compression is left to the base constructor chain, which fills in
            // CompressLevelCode.Default and an empty password.
            switch (INIBRGArchive.CreateArchiveType)
            {
                case INIBRGArchive.ArchiveTypeCode.Original:
                    break;
                case INIBRGArchive.ArchiveTypeCode.IonicZip:
                default:
                    return new IonicArchive(inCompatibilityLevel);
            }
            return new ORGArchive(inCompatibilityLevel);
        }

        /// <summary>新規に指定された互換性ﾚﾍﾞﾙ、圧縮ﾚﾍﾞﾙの ZIPArchive クラスのインスタンスを生成します。</summary>
        /// <param name="inCompatibilityLevel">アロケートする ZIP ファイルの互換性ﾚﾍﾞﾙ</param>
        /// <param name="inCompressLevel">アロケートする ZIP ファイルの圧縮ﾚﾍﾞﾙ</param>
        /// <returns>ZIPArchive クラスのインスタンス</returns>
        public static ZIPArchive GetZIPArchive( CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel)
        {
            // The password stays empty, so an ORGArchive built here writes its members
            // unencrypted.
            switch (INIBRGArchive.CreateArchiveType)
            {
                case INIBRGArchive.ArchiveTypeCode.Original:
                    break;
                case INIBRGArchive.ArchiveTypeCode.IonicZip:
                default:
                    return new IonicArchive(inCompatibilityLevel, inCompressLevel);
            }
            return new ORGArchive(inCompatibilityLevel, inCompressLevel);
        }

        /// <summary>新規に指定された互換性ﾚﾍﾞﾙ、圧縮ﾚﾍﾞﾙ、パスワードの ZIPArchive クラスのインスタンスを生成します。</summary>
        /// <param name="inCompatibilityLevel">アロケートする ZIP ファイルの互換性ﾚﾍﾞﾙ</param>
        /// <param name="inCompressLevel">アロケートする ZIP ファイルの圧縮ﾚﾍﾞﾙ</param>
        /// <param name="inPassword">アロケートする ZIP ファイルのパスワード</param>
        /// <returns>ZIPArchive クラスのインスタンス</returns>
        public static ZIPArchive GetZIPArchive(CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel, string inPassword)
        {
            // A non-empty password makes ORGArchive.doInitialize choose AES128 for the header.
            switch (INIBRGArchive.CreateArchiveType)
            {
                case INIBRGArchive.ArchiveTypeCode.Original:
                    break;
                case INIBRGArchive.ArchiveTypeCode.IonicZip:
                default:
                    return new IonicArchive(inCompatibilityLevel, inCompressLevel, inPassword);
            }
            return new ORGArchive(inCompatibilityLevel, inCompressLevel, inPassword);
        }

        /// <summary>該当される ZIPArchive アーカイブファイルのアドレス情報を解析する ZIPArchive クラスのインスタンスを生成するためのメソッドオーバーロードです。</summary>
        /// <param name="inZIPFilePath">ZIP ファイルのパス</param>
        /// <returns>ZIPArchive クラスのインスタンス</returns>
        public static ZIPArchive GetZIPArchive(string inZIPFilePath)
        {
            // The path is stored for Save to write to; ORGArchive still builds a new header from
            // the settings in doInitialize.
            switch (INIBRGArchive.CreateArchiveType)
            {
                case INIBRGArchive.ArchiveTypeCode.Original:
                    break;
                case INIBRGArchive.ArchiveTypeCode.IonicZip:
                default:
                    return new IonicArchive(inZIPFilePath);
            }
            return new ORGArchive(inZIPFilePath);
        }

        /// <summary>該当される ZIPArchive アーカイブファイルのアドレス情報を解析する ZIPArchive クラスのインスタンスを生成するためのメソッドオーバーロードです。 （アーカイブ名で指定）</summary>
        /// <param name="inZIPFilePath">ZIP ファイルのパス</param>
        /// <param name="inCompatibilityLevel">アロケートする ZIP ファイルの互換性ﾚﾍﾞﾙ</param>
        /// <returns>ZIPArchive クラスのインスタンス</returns>
        public static ZIPArchive GetZIPArchive(string inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel)
        {
            // Same dispatch with a path and compatibility level; compression and password take
            // their defaults.
            switch (INIBRGArchive.CreateArchiveType)
            {
                case INIBRGArchive.ArchiveTypeCode.Original:
                    break;
                case INIBRGArchive.ArchiveTypeCode.IonicZip:
                default:
                    return new IonicArchive(inZIPFilePath, inCompatibilityLevel);
            }
            return new ORGArchive(inZIPFilePath, inCompatibilityLevel);
        }

        /// <summary>該当される ZIPArchive アーカイブファイルのアドレス情報を解析する ZIPArchive クラスのインスタンスを生成するためのメソッドオーバーロードです。 （アーカイブ名で指定）</summary>
        /// <param name="inZIPFilePath">ZIP ファイルのパス</param>
        /// <param name="inCompatibilityLevel">アロケートする ZIP ファイルの互換性ﾚﾍﾞﾙ</param>
        /// <param name="inCompressLevel">アロケートする ZIP ファイルの圧縮ﾚﾍﾞﾙ</param>
        /// <returns>ZIPArchive クラスのインスタンス</returns>
        public static ZIPArchive GetZIPArchive(string inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel)
        {
            // Same dispatch; only the password is defaulted to empty.
            switch (INIBRGArchive.CreateArchiveType)
            {
                case INIBRGArchive.ArchiveTypeCode.Original:
                    break;
                case INIBRGArchive.ArchiveTypeCode.IonicZip:
                default:
                    return new IonicArchive(inZIPFilePath, inCompatibilityLevel, inCompressLevel);
            }
            return new ORGArchive(inZIPFilePath, inCompatibilityLevel, inCompressLevel);
        }

        /// <summary>該当される ZIPArchive アーカイブファイルのアドレス情報を解析する ZIPArchive クラスのインスタンスを生成するためのメソッドオーバーロードです。 （アーカイブ名で指定）</summary>
        /// <param name="inZIPFilePath">ZIP ファイルのパス</param>
        /// <param name="inCompatibilityLevel">アロケートする ZIP ファイルの互換性ﾚﾍﾞﾙ</param>
        /// <param name="inCompressLevel">アロケートする ZIP ファイルの圧縮ﾚﾍﾞﾙ</param>
        /// <param name="inPassword">アロケートする ZIP ファイルのパスワード</param>
        /// <returns>ZIPArchive クラスのインスタンス</returns>
        public static ZIPArchive GetZIPArchive(string inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel, string inPassword)
        {
            // Same dispatch with every setting supplied, so nothing is defaulted.
            switch (INIBRGArchive.CreateArchiveType)
            {
                case INIBRGArchive.ArchiveTypeCode.Original:
                    break;
                case INIBRGArchive.ArchiveTypeCode.IonicZip:
                default:
                    return new IonicArchive(inZIPFilePath, inCompatibilityLevel, inCompressLevel, inPassword);
            }
            return new ORGArchive(inZIPFilePath, inCompatibilityLevel, inCompressLevel, inPassword);
        }

        ///==================================================
        /// ================ プロパティの定義
        ///==================================================
		public string ZIPFilePath
		{
			// A newly created archive holds String.Empty here, which ORGArchive.doSave rejects
			// with a UserException until SaveAs supplies a path.
			get	
            {
                return m_ZIPFilePath; 
            }
			// Protected, so only subclasses change the path; ORGArchive.SaveAs sets it just before
			// saving.
			protected set 
            {
                m_ZIPFilePath = value; 
            }
		}

		public	string		TempFileFolderPath
		{
			get
			{
				// The folder is created lazily on first read, named "BRGArchive" plus a GUID under
				// the environment's temp folder, so each instance gets its own. Later reads return
				// the same path without touching the disk.
				if (m_TempFileFolderPath == null)
				{
                    //一時ファイル置場を取得する
                    BRGEnvironments oEnvironment = new BRGEnvironments(BRGEnvironments.BridgeSystemCD);
                    m_TempFileFolderPath = Path.Combine(oEnvironment.TempFolderPath, "BRGArchive" + GUID.GetGUID());
                    //フォルダを作成する
                    Directory.CreateDirectory(m_TempFileFolderPath);
                }
				return m_TempFileFolderPath;
			}
			// Whatever path this holds when the object is released is deleted by doRelease.
			// Assigning null makes the next read create a fresh folder.
			set
			{
				m_TempFileFolderPath = value;
			}
		}

		/// <summary>
		/// Read-only; the value comes from the constructor and defaults to BridgeStandard in the
		/// shorter overloads.
		/// </summary>
		public CompatibilityTypeCode CompatibilityLevel
		{
			get	{ return m_CompatibilityLevel; }
		}

		/// <summary>
		/// Defaults to CompressLevelCode.Default when a constructor does not take it.
		/// </summary>
		public CompressLevelCode CompressLevel
		{
			get	{ return m_CompressLevel; }
		}

        /// <summary>
        /// Passed to CryptoP2 the first time ORGArchive encodes data, and checked for emptiness in
        /// doInitialize.
        /// </summary>
        public string Password
        {
            get { return m_Password; }
        }

        /// <summary>
        /// HMACモードのフラグ
        /// </summary>
        public bool HMACMode { get; private set; }

        ///==================================================
        /// ================ インスタンスの初期化
        ///==================================================

        internal ZIPArchive() : this(String.Empty, CompatibilityTypeCode.BridgeStandard, CompressLevelCode.Default, String.Empty) { }

        /// <summary>
        /// Each shorter constructor forwards to the four-argument one, filling in an empty path,
        /// BridgeStandard, Default compression and an empty password as needed.
        /// </summary>
        internal ZIPArchive(CompatibilityTypeCode inCompatibilityLevel) : this(String.Empty, inCompatibilityLevel, CompressLevelCode.Default, String.Empty) { }

        internal ZIPArchive(CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel) : this(String.Empty, inCompatibilityLevel, inCompressLevel, String.Empty) { }

        internal ZIPArchive(CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel, String inPassword) : this(String.Empty, inCompatibilityLevel, inCompressLevel, inPassword) { }

        /// <summary>
        /// 新しく作成しない場合に使うコンストラクター
        /// </summary>
        /// <param name="inZIPFilePath">ZIPファイルのパス</param>
        internal ZIPArchive(String inZIPFilePath) : this(inZIPFilePath, CompatibilityTypeCode.BridgeStandard, CompressLevelCode.Default, String.Empty) { }

        /// <summary>
        /// 新しく作成しない場合に使うコンストラクター
        /// </summary>
        /// <param name="inZIPFilePath">ZIPファイルのパス</param>
        ///  <param name="inCompatibilityLevel">互換性レベル</param>
        internal ZIPArchive(String inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel) : this(inZIPFilePath, inCompatibilityLevel, CompressLevelCode.Default, String.Empty) { }

        /// <summary>
        /// 新しく作成しない場合に使うコンストラクター
        /// </summary>
        /// <param name="inZIPFilePath">ZIPファイルのパス</param>
        ///  <param name="inCompatibilityLevel">互換性レベル</param>
        ///  <param name="inCompressLevel">圧縮レベル</param>
        internal ZIPArchive(String inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel) : this(inZIPFilePath, inCompatibilityLevel, inCompressLevel, String.Empty) { }

        /// <summary>
        /// 新しく作成しない場合に使うコンストラクター
        /// </summary>
        /// <param name="inZIPFilePath">ZIPファイル</param>
        ///  <param name="inCompatibilityLevel">互換性レベル</param>
        ///  <param name="inCompressLevel">圧縮レベル</param>
        ///  <param name="inPassword">パスワード</param>
        internal ZIPArchive(String inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel, String inPassword)
        {
            // Registers doRelease through AddRelease before the fields are set, so the temp folder
            // cleanup is attached even if construction fails. The catch runs it at once and
            // rethrows.
            AddRelease(new ReleaseMethod(doRelease));
            try
            {
                m_ZIPFilePath = inZIPFilePath;
                m_CompatibilityLevel = inCompatibilityLevel;
                m_CompressLevel = inCompressLevel;
                m_Password = inPassword;
            }
            catch
            {
                doRelease();
                throw;
            }
        }

        private void doRelease()
        {
            // Folders that were never created are skipped. Checking Exists lets release succeed if
            // the folder is already gone, and clearing the field makes a second release do
            // nothing.
            if (m_TempFileFolderPath != null)
            {
                if (Directory.Exists(m_TempFileFolderPath))
                {
                    FileControl.DeleteFolder(m_TempFileFolderPath);
                }
                m_TempFileFolderPath = null;
            }
        }

	} //=== class ZIPArchive


    /// <summary>
    /// The in-house container format: m_Header collects one ORGRec_Header_FileMember per added
    /// file. Saving appends all member data to the target file, followed by the serialized header.
    /// Compression and encryption types are chosen once in doInitialize and handed to the header.
    /// </summary>
    public class ORGArchive : ZIPArchive
    {
        ///==================================================
        /// ================ 定数・列挙型の定義
        ///==================================================

        public enum CompressTypeCode
        {
            /// <summary>
            /// Gzip
            /// </summary>
            GZIP = 100,
            /// <summary>
            /// 圧縮しない
            /// </summary>
            None = 9999
        }
        /// <summary>
        /// Together with CompressTypeCode this decides how doFileSave writes a member. A member
        /// that is both GZIP and AES128 takes the two-pass path through a temp file; any other mix
        /// is written in one pass.
        /// </summary>
        public enum EncryptTypeCode
        {
            /// <summary>
            /// AES128
            /// </summary>
            AES128 = 100,
            /// <summary>
            /// 暗号化しない
            /// </summary>
            None = 9999
        }

        ///==================================================
        /// ================ プロパティの定義
        ///==================================================
        private ORGRec_Header m_Header;
        /// <summary>
        /// Created on first use by Crypto and reused for every chunk of every member of this
        /// archive.
        /// </summary>
        private CryptoP2 m_CryptoP2;

        /// <summary>
        /// 暗号化にコールするメソッド
        /// </summary>
        private CryptoP2 Crypto
        {
            get
            {
                // Lazy, so archives that never encode data never construct CryptoP2; the Password
                // value at first use is the one kept.
                if (m_CryptoP2 == null)
                {
                    m_CryptoP2 = new CryptoP2(Password);
                }
                return m_CryptoP2;
            }
        }

        ///==================================================
        /// ================ インスタンスの初期化
        ///==================================================

        internal ORGArchive() { doInitialize(); }

        /// <summary>
        /// Every constructor runs doInitialize after the base constructor has stored the
        /// compression level and password that it reads.
        /// </summary>
        internal ORGArchive(CompatibilityTypeCode inCompatibilityLevel) : base(inCompatibilityLevel) { doInitialize(); }

        internal ORGArchive(CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel) : base(inCompatibilityLevel, inCompressLevel) { doInitialize(); }

        internal ORGArchive(CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel, String inPassword) : base(inCompatibilityLevel, inCompressLevel, inPassword) { doInitialize(); }

        /// <summary>
        /// 新しく作成しない場合に使うコンストラクター
        /// </summary>
        /// <param name="inZIPFilePath">ZIPファイルのパス</param>
        internal ORGArchive(String inZIPFilePath) : base(inZIPFilePath) { doInitialize(); }

        /// <summary>
        /// 新しく作成しない場合に使うコンストラクター
        /// </summary>
        /// <param name="inZIPFilePath">ZIPファイルのパス</param>
        ///  <param name="inCompatibilityLevel">互換性レベル</param>
        internal ORGArchive(String inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel) : base(inZIPFilePath, inCompatibilityLevel) { doInitialize();}

        /// <summary>
        /// 新しく作成しない場合に使うコンストラクター
        /// </summary>
        /// <param name="inZIPFilePath">ZIPファイルのパス</param>
        ///  <param name="inCompatibilityLevel">互換性レベル</param>
        ///  <param name="inCompressLevel">圧縮レベル</param>
        internal ORGArchive(String inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel) : base(inZIPFilePath, inCompatibilityLevel, inCompressLevel) { doInitialize();}

        /// <summary>
        /// 新しく作成しない場合に使うコンストラクター
        /// </summary>
        /// <param name="inZIPFilePath">ZIPファイル</param>
        ///  <param name="inCompatibilityLevel">互換性レベル</param>
        ///  <param name="inCompressLevel">圧縮レベル</param>
        ///  <param name="inPassword">パスワード</param>
        internal ORGArchive(String inZIPFilePath, CompatibilityTypeCode inCompatibilityLevel, CompressLevelCode inCompressLevel, String inPassword) : base(inZIPFilePath, inCompatibilityLevel, inCompressLevel, inPassword) { doInitialize(); }

        /// <summary>新規にヘッダ情報を組み立てます</summary>
        /// <remarks>組み立てルールは以下の通り、
        /// 圧縮ﾚﾍﾞﾙが無圧縮　圧縮なし、それ以外　GZIP圧縮
        /// パスワードが空　暗号化なし、それ以外　AES暗号化
        /// </remarks>
        private void doInitialize()
        {
            //--- ヘッダの新規生成 ------------
            CompressTypeCode tCompressTypeCode;
            
            // Any level other than None, including BestSpeed and BestCompression, maps to GZIP;
            // the numeric level itself is not passed to the header here.
            if (CompressLevel == CompressLevelCode.None)
                tCompressTypeCode = CompressTypeCode.None;
            else
                tCompressTypeCode = CompressTypeCode.GZIP;

            EncryptTypeCode tEncryptTypeCode;
            // Example: a non-empty password with the Default level gives GZIP plus AES128, which
            // later sends every member through doFileSave_TwoPass.
            if (Password.Length == 0)
                tEncryptTypeCode = EncryptTypeCode.None;
            else
                tEncryptTypeCode = EncryptTypeCode.AES128;

            // A new header tagged with ORGRec_ID.CurrentFileID and the two chosen types is built
            // in every constructor, including those given a file path.
            m_Header = new ORGRec_Header(ORGRec_ID.CurrentFileID, tCompressTypeCode, tEncryptTypeCode);
        }

        /// <summary>
        /// ファイルの保存
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            // Writes to the path given at construction or by an earlier SaveAs.
            return doSave();
        }

        /// <summary>
        /// 別名でファイルの保存
        /// </summary>
        /// <param name="inZIPFilePath">ファイル名</param>
        /// <returns></returns>
        public override bool SaveAs(string inZIPFilePath)
        {
            // The new path is kept even if the save then fails or is cancelled, so a later Save
            // targets it as well.
            ZIPFilePath = inZIPFilePath;
            return doSave();
        }

        ///! ** ファイル保存の実処理
        /// <summary>
        /// ファイル保存の実処理
        /// </summary>
        /// <returns>処理結果 (true:成功 / false:失敗)</returns>
        private bool doSave()
        {
            //--- ZIPFilePath チェック
            if (ZIPFilePath.Length == 0)
            {
                // Checked before any event, so a missing path fails before the start handler runs.
                throw new UserException("ZIP File Path Error");
            }

            //--- ZIPStartイベント ---------------
            //最初に呼ばれる
            //この処理で時間のかかる処理はしない
            if (ZIPStartEvent != null)
            {
                ZIPStartEventArgs e1 = new ZIPStartEventArgs();
                ZIPStartEvent(this, e1);

                // Cancelling here returns before the existing target is deleted, so that file is
                // left as it was.
                if (e1.Cancel)
                {
                    return false;
                }
            }

            //--- ZIPファイルのクリア ------------
            if (File.Exists(ZIPFilePath))
            {
                // Members are written with FileMode.Append, so any old content must be removed
                // first or the new data would follow it.
                File.Delete(ZIPFilePath);
            }

            //--- 各ファイルを書き込む -----------
            Int32 tCurrentFileNumber = 0;
            // Members are written in the order they were added. tCurrentFileNumber is 1-based, so
            // with three members the before-entry event sees 1 of 3, 2 of 3 and 3 of 3.
            foreach (ORGRec_Header_FileMember sFileMember in m_Header.FileMemberList)
            {
                //--- ZIPBeforeEntryイベント -
                tCurrentFileNumber++;
                //エントリーごとに呼ばれる
                //この処理で時間のかかる処理はしない
                if (ZIPBeforeEntryEvent != null)
                {
                    ZIPBeforeEntryEventArgs e2 = new ZIPBeforeEntryEventArgs(sFileMember.EntryName, tCurrentFileNumber, m_Header.FileMemberList.Count);
                    ZIPBeforeEntryEvent(this, e2);

                    // A cancel here stops the whole save and returns false; members already
                    // appended stay in the file and no header is written.
                    if (e2.Cancel)
                    {
                        return false;
                    }
                }

                //書き込み
                if (!doFileSave(tCurrentFileNumber, sFileMember))
                {
                    // A false result from doFileSave, which comes from a cancelled progress event,
                    // ends the save the same way.
                    return false;
                }
            }

            //--- ヘッダーの書き込み -------------
            Byte[] tHeaderBytes = m_Header.Binary;
            // This step must follow the loop, because doFileSave fills each member's
            // ArchiveFilePosition, ArchiveFileLength and BufferLength, which m_Header.Binary
            // serializes. The resulting layout is member data, header bytes, header length, then
            // the file ID.
            using (BinaryWriter tBinaryWriter = new BinaryWriter(ZIPFilePath, FileShare.Read, FileMode.Append))
            {
                tBinaryWriter.Write(tHeaderBytes);
                // The length goes after the header and before the trailing ID, so the header's
                // start can be counted back from the end of the file.
                tBinaryWriter.Write(ConvertMethod.Int2BigEndianBytes(tHeaderBytes.Length));
                tBinaryWriter.Write(ORGRec_ID.CurrentFileID);
            }

            //--- ZIPCompleteイベント ------------
            //最後に一度だけ呼ばれる
            //この処理で時間のかかる処理はしない
            if (ZIPCompleteEvent != null)
            {
                // Raised only after the header is written and cannot cancel anything; EntriesTotal
                // is the member count.
                ZIPCompleteEventArgs e1 = new ZIPCompleteEventArgs(m_Header.FileMemberList.Count);
                ZIPCompleteEvent(this, e1);
            }
            return true;
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        /// <param name="inFileNumber">ファイル番号</param>
        /// <param name="inFileMember">ファイル情報</param>
        /// <returns>処理結果 (true:成功 / false:失敗)</returns>
        private bool doFileSave(Int32 inFileNumber, ORGRec_Header_FileMember inFileMember)
        {
            // Only a member that is both GZIP and AES128 needs two passes. GZIP without
            // encryption, AES128 without compression, or neither, are all written in one pass.
            if (inFileMember.CompressType == CompressTypeCode.None || inFileMember.EncryptType == EncryptTypeCode.None)
            {
                return doFileSave_SinglePass(inFileNumber, inFileMember);
            }
            return doFileSave_TwoPass(inFileNumber, inFileMember);
        }

        /// <summary>
        /// 暗号化されていないファイルを保存する
        /// </summary>
        /// <param name="inFileNumber">ファイル番号</param>
        /// <param name="inFileMember">ファイル情報</param>
        /// <returns>処理結果 (true:成功 / false:失敗)</returns>
        private bool doFileSave_SinglePass(Int32 inFileNumber, ORGRec_Header_FileMember inFileMember)
        {
            //--- ファイルが追記される位置を記憶
            FileInfo oArchiveFileInfo = new FileInfo(this.ZIPFilePath);
            // The member's data starts at the archive's current length. The first member written
            // after the target was deleted starts at 0.
            if (oArchiveFileInfo.Exists)
            {
                inFileMember.ArchiveFilePosition = oArchiveFileInfo.Length;
            }
            else
            {
                inFileMember.ArchiveFilePosition = 0;
            }

            //--- ファイルの書き込み ---
            BinaryWriter oBinaryWriter;
            // The final constructor argument is true only for GZIP members. An AES128 member
            // reaching this method is never GZIP, since that pair goes to the two-pass route.
            if (inFileMember.CompressType == CompressTypeCode.GZIP)
            {
                oBinaryWriter = new BinaryWriter(ZIPFilePath, FileShare.None, FileMode.Append, true);
            }
            else
            {
                oBinaryWriter = new BinaryWriter(ZIPFilePath, FileShare.None, FileMode.Append, false);
            }
            using (oBinaryWriter)
            {
                Int64 tTotalBytesToTransfer = 0;
                // The source is read with FileShare.Read in chunks of
                // INIBRGArchive.OriginalBufferSizeBytes until Read returns false; Binary holds the
                // chunk just read.
                using (BinaryReader tBinaryReader = new BinaryReader(inFileMember.FileInfo.FullName, FileShare.Read))
                {
                    while (tBinaryReader.Read(INIBRGArchive.OriginalBufferSizeBytes))
                    {
                        //--- ZIPProgressイベント -
                        //書き込みのたびに呼ばれる
                        //この処理で時間のかかる処理はしない
                        if (ZIPEntryEvent != null)
                        {
                            // The running byte count is kept only while a handler is attached,
                            // since nothing else uses it.
                            tTotalBytesToTransfer += tBinaryReader.Binary.Length;
                            ZIPEntryEventArgs e1 = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count, tTotalBytesToTransfer, inFileMember.FileLength);
                            ZIPEntryEvent(this, e1);

                            if (e1.Cancel)
                            {
                                // The using blocks close both files on this return, and the part
                                // of the member already written stays in the archive.
                                return false;
                            }
                        }

                        if (inFileMember.EncryptType == EncryptTypeCode.AES128)
                        {
                            // Each chunk is encoded on its own. BufferLength, where -1 means not
                            // yet set, records the encoded size of the first chunk only.
                            Byte[] tEncodeBytes = Crypto.Encode(tBinaryReader.Binary);
                            if (inFileMember.BufferLength == -1)
                            {
                                inFileMember.BufferLength = tEncodeBytes.Length;
                            }
                            oBinaryWriter.Write(tEncodeBytes);
                        }
                        else
                        {
                            oBinaryWriter.Write(tBinaryReader.Binary);
                        }
                    }
                }
            }

            //--- ヘッダの情報を変更しておく ---
            oArchiveFileInfo.Refresh();
            // The stored length is how much the archive grew. For example, a position of 1000 and
            // a new length of 5096 give 4096, which for a GZIP member is the written size rather
            // than the source size.
            inFileMember.ArchiveFileLength = oArchiveFileInfo.Length - inFileMember.ArchiveFilePosition;
            // Members written unencrypted, or from an empty source, still hold -1 here and get the
            // plain chunk size.
            if (inFileMember.BufferLength == -1)
            {
                inFileMember.BufferLength = INIBRGArchive.OriginalBufferSizeBytes;
            }
            return true;
        }

        /// <summary>
        /// 暗号化されているファイルを保存する
        /// </summary>
        /// <param name="inFileNumber">ファイル番号</param>
        /// <param name="inFileMember">ファイル情報</param>
        /// <returns>処理結果 (true:成功 / false:失敗)</returns>
        private bool doFileSave_TwoPass(Int32 inFileNumber, ORGRec_Header_FileMember inFileMember)
        {
            // Progress is split into one half for the compression pass and one half for the
            // encryption pass; this holds the half already finished once the first pass ends.
            Int64 tTotalBytesToTransfer = 0;

            //--- 一時ファイルの作成 ---
            string tTempFilePath = Path.Combine(TempFileFolderPath, GUID.GetGUID());
            // The temp file gets a GUID name in this archive's temp folder and is written with the
            // GZIP flag set, so it holds the compressed data that the second pass encodes.
            using (BinaryWriter oBinaryWriter = new BinaryWriter(tTempFilePath, FileShare.None, FileMode.Create, true))
            {
                Int64 tWriteTotalBytesToTransfer = 0;
                using (BinaryReader tBinaryReader = new BinaryReader(inFileMember.FileInfo.FullName, FileShare.Read))
                {
                    while (tBinaryReader.Read(INIBRGArchive.OriginalBufferSizeBytes))
                    {
                        //--- ZIPProgressイベント -
                        //書き込みのたびに呼ばれる
                        //この処理で時間のかかる処理はしない
                        if (ZIPEntryEvent != null)
                        {
                            // Example: a 1000-byte source read in 400-byte chunks reports 200, 400
                            // and 500 during this pass, each chunk counted at half its length with
                            // integer division.
                            tWriteTotalBytesToTransfer += (tBinaryReader.Binary.Length) / 2;
                            ZIPEntryEventArgs e1 = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count, tTotalBytesToTransfer + tWriteTotalBytesToTransfer, inFileMember.FileLength);
                            ZIPEntryEvent(this, e1);
                            if (e1.Cancel)
                            {
                                return false;
                            }
                        }
                        oBinaryWriter.Write(tBinaryReader.Binary);
                    }
                }
            }

            //--- ZIPProgressイベント ---
            //書き込みのたびに呼ばれる
            //この処理で時間のかかる処理はしない
            if (ZIPEntryEvent != null)
            {
                // Sets the reported figure to exactly half the source length, whatever the
                // per-chunk halves added up to.
                tTotalBytesToTransfer += (inFileMember.FileLength) / 2;
                ZIPEntryEventArgs e1 = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count, tTotalBytesToTransfer, inFileMember.FileLength);
                ZIPEntryEvent(this, e1);
                if (e1.Cancel)
                {
                    return false;
                }
            }

            //--- ファイルが追記される位置を記憶
            FileInfo oArchiveFileInfo = new FileInfo(this.ZIPFilePath);
            // The position is taken after the temp file is complete and immediately before the
            // encoded bytes are appended.
            if (oArchiveFileInfo.Exists)
            {
                inFileMember.ArchiveFilePosition = oArchiveFileInfo.Length;
            }
            else
            {
                inFileMember.ArchiveFilePosition = 0;
            }

            // The archive writer uses false for the flag, since compression has already happened
            // in the temp file.
            using (BinaryWriter oBinaryWriter = new BinaryWriter(ZIPFilePath, FileShare.None, FileMode.Append, false))
            {
                Int64 tEncodeTotalBytesToTransfer = 0;
                using (BinaryReader tBinaryReader = new BinaryReader(tTempFilePath, FileShare.Read))
                {
                    while (tBinaryReader.Read(INIBRGArchive.OriginalBufferSizeBytes))
                    {
                        //--- ZIPProgressイベント -
                        //書き込みのたびに呼ばれる
                        //この処理で時間のかかる処理はしない
                        if (ZIPEntryEvent != null)
                        {
                            // These chunks come from the compressed temp file, so the halves add
                            // up to half the compressed size and the count can finish below
                            // FileLength.
                            tEncodeTotalBytesToTransfer += (tBinaryReader.Binary.Length) / 2;
                            ZIPEntryEventArgs e2 = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count, tTotalBytesToTransfer + tEncodeTotalBytesToTransfer, inFileMember.FileLength);
                            ZIPEntryEvent(this, e2);
                            if (e2.Cancel)
                            {
                                return false;
                            }
                        }

                        // The same per-chunk encoding rule as the single pass applies: only the
                        // first chunk's encoded size sets BufferLength.
                        Byte[] tEncodeBytes = Crypto.Encode(tBinaryReader.Binary);
                        if (inFileMember.BufferLength == -1)
                        {
                            inFileMember.BufferLength = tEncodeBytes.Length;
                        }
                        oBinaryWriter.Write(tEncodeBytes);
                    }
                }
            }

            //--- ZIPProgressイベント ---
            //書き込みのたびに呼ばれる
            //この処理で時間のかかる処理はしない
            if (ZIPEntryEvent != null)
            {
                // Reports the entry as finished, with BytesTransferred equal to FileLength,
                // whatever the estimates above reached.
                ZIPEntryEventArgs e3 = new ZIPEntryEventArgs(inFileMember.EntryName, inFileNumber, m_Header.FileMemberList.Count, inFileMember.FileLength, inFileMember.FileLength);
                ZIPEntryEvent(this, e3);
                if (e3.Cancel)
                {
                    return false;
                }
            }

            //--- ヘッダの情報を変更しておく ---
            oArchiveFileInfo.Refresh();
            // The stored length is the size of the encoded data appended for this member.
            inFileMember.ArchiveFileLength = oArchiveFileInfo.Length - inFileMember.ArchiveFilePosition;
            if (inFileMember.BufferLength == -1)
            {
                inFileMember.BufferLength = INIBRGArchive.OriginalBufferSizeBytes;
            }
            //--- 一時ファイルの削除 ---
            File.Delete(tTempFilePath);
            // The temp file has been deleted by this point. Every earlier false return leaves it
            // in the temp folder, where doRelease removes it with the folder.
            return true;
        }

        /// <summary>
        /// ZIPエントリと実体のファイルを関連付ける登録処理
        /// </summary>
        /// <param name="inEntryName">エントリー名</param>
        /// <param name="inFilePath">ファイルパス</param>
        public override void AddFileAsEntryName(string inEntryName, string inFilePath)
        {
            // The FileInfo only wraps the path; the file is opened when Save runs.
            AddFileAsEntryName(inEntryName, new FileInfo(inFilePath));
        }

        /// <summary>
        /// ZIPエントリと実体のファイルを関連付ける登録処理
        /// </summary>
        /// <param name="inEntryName">エントリー名</param>
        /// <param name="inFileInfo">ファイル情報</param>
        public override void AddFileAsEntryName(string inEntryName, FileInfo inFileInfo)
        {
            // A duplicate name throws a UserException before anything is added, compared with each
            // member's EntryName using case-sensitive equality.
            if (ContainsZIPEntry(inEntryName))
            {
                throw new UserException("The specified entry name already exists:" + inEntryName);
            }
            string tRelativePath = string.Empty;

            string tName = inEntryName;
            // Example: "docs/sub/a.txt" splits into the name "a.txt" and the relative path
            // "docs/sub" (14 minus (5 + 1) leaves 8 characters). A name with no '/' keeps an empty
            // relative path.
            string[] tSplitName = inEntryName.Split('/');
            if (tSplitName.Length > 1)
            {
                tName = tSplitName[tSplitName.Length - 1];
                tRelativePath = inEntryName.Substring(0, inEntryName.Length - (tName.Length + 1));
            }

            // The entry name need not match the source file's name; only tName and tRelativePath
            // are stored with the FileInfo.
            m_Header.FileMemberList.Add(new ORGRec_Header_FileMember(m_Header, tName, tRelativePath, inFileInfo));
        }

        /// <summary>
        /// ファイルの登録処理
        /// </summary>
        /// <param name="inFilePath">ファイルパス</param>
        public override void AddFile(String inFilePath)
        {
            // Same as the FileInfo overload; the entry is named after the file.
            AddFile(new FileInfo(inFilePath));
        }

        /// <summary>
        /// ファイルの登録処理
        /// </summary>
        /// <param name="inFileInfo">ファイル情報</param>
        public override void AddFile(FileInfo inFileInfo)
        {
            // An empty relative path places the file at the top level under its own name.
            doAddFile(string.Empty, inFileInfo);
        }

        /// <summary>
        /// ファイルの登録処理
        /// </summary>
        /// <param name="inRelativePath">相対ファイルパス</param>
        /// <param name="inFileInfo">ファイル情報</param>
        private void doAddFile(String inRelativePath, FileInfo inFileInfo)
        {
            String tFileZIPLocation;
            if (inRelativePath.Length == 0)
            {
                tFileZIPLocation = inFileInfo.Name;
            }
            else
            {
                // Joined with "/" as EntryName joins them, so the duplicate check finds the entry.
                tFileZIPLocation = inRelativePath + "/" + inFileInfo.Name;
            }
            // A clash throws before adding, so two files with the same name from different folders
            // cannot both be added at the top level.
            if (ContainsZIPEntry(tFileZIPLocation))
            {
                throw new UserException("The specified entry name already exists:" + tFileZIPLocation);
            }

            m_Header.FileMemberList.Add(new ORGRec_Header_FileMember(m_Header, inFileInfo.Name, inRelativePath, inFileInfo));
        }


        /// <summary>
        /// フォルダーの登録処理
        /// </summary>
        /// <param name="inFolderPath">フォルダーパス</param>
        public override void AddFolder(string inFolderPath)
        {
            AddFolder(new DirectoryInfo(inFolderPath));
        }

        /// <summary>
        /// フォルダーの登録処理
        /// </summary>
        /// <param name="inDirectoryInfo">フォルダー情報</param>
        public override void AddFolder(DirectoryInfo inDirectoryInfo)
        {
            // The folder's own name becomes the first path segment: adding a folder named data
            // that holds sub\x.txt yields the entry "data/sub/x.txt".
            doAddFolder(inDirectoryInfo.Name, inDirectoryInfo);
        }

        /// <summary>
        /// フォルダーの登録処理
        /// </summary>
        /// <param name="inRelativePath">相対フォルダーパス</param>
        /// <param name="inDirectoryInfo">フォルダー情報</param>
        private void doAddFolder(String inRelativePath, DirectoryInfo inDirectoryInfo)
        {
            // Subfolders are walked depth first, before the folder's own files; folders holding no
            // files add no entries.
            foreach (DirectoryInfo sChildDirectoryInfo in inDirectoryInfo.GetDirectories())
            {
                doAddFolder(inRelativePath + "/" + sChildDirectoryInfo.Name, sChildDirectoryInfo);
            }

            foreach (FileInfo sChildFileInfo in inDirectoryInfo.GetFiles())
            {
                // A duplicate name makes doAddFile throw partway through, and members added before
                // it remain in the header.
                doAddFile(inRelativePath, sChildFileInfo);
            }
        }

        /// <summary>
        /// ZIPエントリー情報の取得
        /// </summary>
        /// <returns>ZIPエントリー配列</returns>
        public override ZIPEntry[] GetZIPEntries()
        {
            // New ORGEntry wrappers are built on every call, in the order the members were added;
            // an archive with no members returns an empty array.
            List<ZIPEntry> oZIPEntries = new List<ZIPEntry>();

            foreach (ORGRec_Header_FileMember sFileMember in m_Header.FileMemberList)
            {
                oZIPEntries.Add(new ORGEntry(sFileMember));
            }
            return oZIPEntries.ToArray();
        }

        /// <summary>
        /// ZIPエントリー情報の存在確認
        /// </summary>
        /// <param name="inEntryName">エントリー名</param>
        /// <returns>存在確認結果 (true:存在する / false:存在しない)</returns>
        public override bool ContainsZIPEntry(String inEntryName)
        {
            // A linear scan that uses case-sensitive string equality against each member's
            // EntryName.
            foreach (ORGRec_Header_FileMember sFileMember in m_Header.FileMemberList)
            {
                if (sFileMember.EntryName == inEntryName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ZIPエントリー情報の取得
        /// </summary>
        /// <param name="inEntryName">エントリー名</param>
        /// <returns>ZIPエントリー情報</returns>
        public override ZIPEntry GetZIPEntry(String inEntryName)
        {
            // Same scan as ContainsZIPEntry, returning a fresh ORGEntry for the first match.
            foreach (ORGRec_Header_FileMember sFileMember in m_Header.FileMemberList)
            {
                if (sFileMember.EntryName == inEntryName)
                {
                    return new ORGEntry(sFileMember);
                }
            }
            // A missing entry is signalled by null, not by an exception.
            return null;
        } 
    }

    #region ZIPファイルの例外定義

    /// <summary>
    /// ZIPファイルのパスワード認証に失敗した際の例外クラスです。
    /// </summary>
    public class ZIPArchiveBadPasswordException : UserException
    {
        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        public ZIPArchiveBadPasswordException() : base("Bad Password") { }
    }
    #endregion
}
