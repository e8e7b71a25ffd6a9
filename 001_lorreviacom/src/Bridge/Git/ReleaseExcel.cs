/*
 * Loads the release code list from ReleaseCode.csv in the remote repository folder into
 * ReleaseMember entries and looks entries up by code. The constructor throws UserException if the
 * file is missing or any non-blank line is not exactly a code of the form four digits, hyphen, two
 * digits, plus a non-empty title. The administrator entry "0000-00" is always placed first.
 */
using System.IO;
using lorrevia.com.Bridge.Common;
using TextReader = lorrevia.com.Bridge.Common.TextReader;

namespace lorrevia.com.Bridge.Git
{
    //リリースコード管理サーバにあるリリースコードの一覧
    public class ReleaseExcel
    {
        //ファイルパス
        private string m_FilePath;
        public string FilePath { get { return m_FilePath; } }

        // リリースコードの一覧
        private ReleaseMember[] m_ReleaseMembers;
        public ReleaseMember[] ReleaseMembers { get { return m_ReleaseMembers; } }

        //指定コードのリリースメンバー
        public ReleaseMember FindReleaseMember(string inReleaseCode)
        {
            // Linear scan with an exact, case-sensitive match that returns the first hit, so a
            // duplicate code in the file is shadowed by an earlier entry, including the built-in
            // "0000-00".
            foreach (ReleaseMember rm in m_ReleaseMembers)
            {
                if (rm.ReleaseCode == inReleaseCode) { return rm; }
            }

            // Null means the code is not in the list, and callers must check for it.
            return null;
        }




        //コンストラクタ
        public ReleaseExcel()
        {
            //ファイルパス
            m_FilePath = Path.Combine(GitRemote.RemoteRepositoryPath, "ReleaseCode.csv");

		    //ファイル存在確認
		    if (!File.Exists(m_FilePath))
		    {
                throw new UserException("ReleaseCode.csv Not Found : " + m_FilePath);
		    }

            //エクセルのリリースコード
            System.Collections.Generic.List<ReleaseMember> lm = new System.Collections.Generic.List<ReleaseMember>();

		    //管理者用
		    lm.Add(new ReleaseMember("0000-00", "管理者コミット"));

		    //ファイルのリリースコードを読み込む
		    using (TextReader txtr = new TextReader(m_FilePath, FileShare.ReadWrite, System.Text.Encoding.Default))
		    {
		        // Blank lines are skipped, but one bad line aborts the whole load, so the list is
		        // never partly filled.
		        while (txtr.Read())
		        {
		            if (!string.IsNullOrEmpty(txtr.Line))
		            {
		                CSV csv = new CSV(txtr.Line);
		                if (csv.Items.Length != 2) { throw new UserException("ReleaseCode.csv Invalid Format : " + txtr.Line); }
		                // For example "2024-03" passes the code check, while "2024-3" or "24-03"
		                // throws.
		                if (!CheckMethod.RegularExpression(csv[0], @"^[0-9]{4,4}-[0-9]{2,2}$")) { throw new UserException("ReleaseCode.csv Invalid Release Code : " + txtr.Line); }
		                if (string.IsNullOrEmpty(csv[1])) { throw new UserException("ReleaseCode.csv Empty Title : " + txtr.Line); }

		                lm.Add(new ReleaseMember(csv[0], csv[1]));
		            }

		        }

		    }
		    // The array is built once here and not reread later.
		    m_ReleaseMembers = lm.ToArray();
		}
    }


    //リリースメンバー
    public class ReleaseMember
    {
        private string m_ReleaseCode;
        private string m_ReleaseTitle;
        public string ReleaseCode { get { return m_ReleaseCode; } }
        public string ReleaseTitle { get { return m_ReleaseTitle; } }

        /// <summary>
        /// Plain pair of code and title with no validation of its own.
        /// </summary>
        public ReleaseMember(string inReleaseCode, string inReleaseTitle)
        {
            m_ReleaseCode = inReleaseCode;
            m_ReleaseTitle = inReleaseTitle;
        }
    }

}
