/*
 * Keeps the temp folder path and retention days loaded from TempFolder.ini through INIFile, and
 * tracks which of them the caller has edited. Reload or construction reads both values with
 * fallbacks and clears the edit flags. Refresh reloads only when INIFile reports a change, and
 * Save writes back just the edited keys before clearing the flags. Because Refresh and Reload
 * overwrite the fields, edits made before them and not yet saved are lost. GetFolderName builds
 * dated, user-tagged folder names enclosed in full-width angle brackets.
 */
using System;
using System.IO;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Git
{
    //一時フォルダ保存管理
    public class INITempFolder
    {
        //通常のフォルダ名称
        public const string c_Regular_TempFolderName = @"^＜20[0-9]{2,2}[0-1]{1,1}[0-9]{1,1}[0-3]{1,1}[0-9]{1,1}_[0-9]{8,8}_.*＞$";


        //ファイル名
        private const string c_FileName = "TempFolder.ini";

        //ＩＮＩ
        private INIFile m_INIFile;

        //作業フォルダパス
        private const string c_TempFolderPath = "TempFolderPath";
        /// <summary>
        /// The path is cached as a DirectoryInfo on first use, and the cache is dropped whenever
        /// the path changes.
        /// </summary>
        private string m_TempFolderPath;
        /// <summary>
        /// Dirty flags let Save write only the keys changed since the last load or save.
        /// </summary>
        private bool m_UpdatedTempFolderPath;
        private DirectoryInfo m_TempFolder = null;

        //保存日数
        private const string c_SaveDays = "SaveDays";
        private int m_SaveDays;
        private bool m_UpdatedSaveDays;



        //フォルダ名称を求める
        public static string GetFolderName(string inOwnerNaming)
        {
            // Name layout is a full-width opening bracket, today's local date from SaveDate, the
            // Windows user name, the caller's owner text, and a closing bracket, joined by
            // underscores.
            return "＜" + UTCDateTime.NowLocalDateTime.SaveDate + "_" + Environment.UserName + "_" + inOwnerNaming + "＞";
        }


        //作業フォルダ
        public string TempFolderPath
        {
            get { return m_TempFolderPath; }
            set
            {
                // Assigning the same value is ignored, so it neither marks the key for saving nor
                // resets the cached folder.
                if (m_TempFolderPath != value)
                {
                    m_TempFolderPath = value;
                    m_UpdatedTempFolderPath = true;
                    m_TempFolder = null;
                }
            }
        }

        //作業フォルダ
        public DirectoryInfo TempFolder
        {
            get
            {
                // Building a DirectoryInfo does not touch the disk, so a missing folder shows up
                // only when it is used.
                if (m_TempFolder == null) { m_TempFolder = new DirectoryInfo(TempFolderPath); }
                return m_TempFolder;
            }
        }


        //保存日数
        public int SaveDays
        {
            get { return m_SaveDays; }
            set
            {
                if (m_SaveDays != value)
                {
                    m_SaveDays = value;
                    m_UpdatedSaveDays = true;
                }
            }
        }



        //コンストラクタ
        public INITempFolder()
        {
            Reload();
        }



        //これまでの編集を破棄し再表示
        public void Reload()
        {
            // A fresh INIFile is opened on every reload.
            m_INIFile = new INIFile(c_FileName, false, false);
            doLoad();
        }

        private void doLoad()
        {
            // The fallback path text is passed through DevelopENV.ReplaceFileServer before it is
            // stored.
            m_TempFolderPath = DevelopENV.ReplaceFileServer(m_INIFile[c_TempFolderPath].GetStringSingleValue(@"\\%net114146%\Temp\"));
            // Retention days are read with 150 passed as the fallback argument.
            m_SaveDays = m_INIFile[c_SaveDays].GetIntSingleValue(150);

            doClearUpdate();
        }

        //更新フラグ消去
        private void doClearUpdate()
        {
            m_UpdatedTempFolderPath = false;
            m_UpdatedSaveDays = false;
        }



        //更新があった場合は再読み込み
        public void Refresh()
        {
            // doLoad replaces both fields and clears the flags, so this discards unsaved edits
            // whenever the file has changed.
            if (m_INIFile.Refresh()) { doLoad(); }
        }

        //変更を保存
        public void Save()
        {
            if (m_UpdatedTempFolderPath) { m_INIFile[c_TempFolderPath].SetStringSingleValue(m_TempFolderPath); }
            if (m_UpdatedSaveDays) { m_INIFile[c_SaveDays].SetIntSingleValue(m_SaveDays); }

            // The file is saved under the bridge system code even when neither flag is set.
            m_INIFile.Save(BRGEnvironments.BridgeSystemCD);
            doClearUpdate();
        }

    }
}
