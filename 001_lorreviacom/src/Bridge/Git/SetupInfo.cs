/*
 * Describes a setup repository and finds the module repositories its installer project packages.
 * The constructor resolves the given path as a workspace repository and then as a reference-space
 * repository. It requires the Setup project type plus both the .sln and .vdproj files, throwing
 * UserException otherwise. GetGitPaths reads SourcePath lines from the .vdproj and turns .exe and
 * .brgzip entries into module names. It drops installer modules and case-insensitive duplicates,
 * resolves each name to a repository and returns them sorted with GitPath.GitPathCompare.
 */
using System;
using System.IO;
using lorrevia.com.Bridge.Common;
using TextReader = lorrevia.com.Bridge.Common.TextReader;

namespace lorrevia.com.Bridge.Git
{
    //セットアップ情報
    public class SetupInfo
    {
        //セットアップのGIT情報
        private GitPath m_GitPath;
        public GitPath GitPath { get { return m_GitPath; } }

        //ローカルレポジトリにあるソリューションファイルのフルパス
        private string m_SolutionFilePath;
        public string SolutionFilePath { get { return m_SolutionFilePath; } }

        //ローカルレポジトリにあるプロジェクトファイルのフルパス
        private string m_ProjectFilePath;
        public string ProjectFilePath { get { return m_ProjectFilePath; } }

        //対象プロジェクトの順序
        private ProjectTypeCode[] m_ProjectTypes = new ProjectTypeCode[] { ProjectTypeCode.Command, ProjectTypeCode.Job, ProjectTypeCode.Form, ProjectTypeCode.Service, ProjectTypeCode.WebApplication, ProjectTypeCode.WebService };


        //コンストラクタ
        public SetupInfo(string inPath)
        {
            // Workspace is tried before reference space, and null from both means no local
            // repository exists.
            m_GitPath = doGetGitPath(inPath);
            if (m_GitPath == null) { throw new UserException("ローカルレポジトリフォルダが存在しません " + inPath); }
            if (m_GitPath.ProjectType != ProjectTypeCode.Setup) { throw new UserException("セットアップ以外のレポジトリが指定されました"); }

            //ソリューションのファイル名
            string sln = m_GitPath.ProjectName + ".sln";
            m_SolutionFilePath = Path.Combine(m_GitPath.LocalRepositoryPath, sln);
            if (!File.Exists(m_SolutionFilePath)) { throw new UserException("ソリューションファイルが存在しません"); }

            //プロジェクトのファイル名
            string prj = m_GitPath.ProjectName + ".vdproj";
            // The project file sits one folder deeper than the solution; for ProjectName "Abc" the
            // paths are repo\Abc.sln and repo\Abc\Abc.vdproj.
            m_ProjectFilePath = Path.Combine(m_GitPath.LocalRepositoryPath, m_GitPath.ProjectName, prj);
            if (!File.Exists(m_ProjectFilePath)) { throw new UserException("プロジェクトファイルが存在しません"); }
        }


        //リポジトリを求める
        private GitPath doGetGitPath(string inPath)
        {
            GitPath gp = new GitPath(SpaceTypeCode.WorkSpace, inPath);
            if (!gp.ExistsLocalRepository())
            {
                gp = new GitPath(SpaceTypeCode.RefsSpace, inPath);
                if (!gp.ExistsLocalRepository()) { return null; }
            }

            return gp;
        }

        //対象リポジトリを求める
        public GitPath[] GetGitPaths()
        {
            System.Collections.Generic.List<string> ModuleList = new System.Collections.Generic.List<string>();
            using (TextReader txtr = new TextReader(m_ProjectFilePath, System.Text.Encoding.Default))
            {
                while (txtr.Read())
                {
                    string line = txtr.Line.Trim();
                    // Only lines whose source path runs through an EXEs folder and ends in .exe
                    // are taken by this branch.
                    if (CheckMethod.RegularExpression(line, @"^""SourcePath"" = ""8:.+\\\\EXEs\\\\.+\.exe""$", true))
                    {
                        //exeとbrgzipを対象とする場合 @"^""SourcePath"" = ""8:.+(\.exe|\.brgzip)""$ で行けるが、地味に遅い
                        string[] lines = line.Split('\\');
                        // The last backslash-separated piece is the file name still followed by
                        // the closing quote.
                        string e_n = lines[lines.Length - 1];
                        // Drops the closing quote; GetFileNameWithoutExtension then removes ".exe",
                        // so "A.B.exe" gives "A.B".
                        e_n = e_n.Substring(0, e_n.Length - 1);
                        string name = Path.GetFileNameWithoutExtension(e_n);

                        //インストーラーは除外する（万一レポジトリ取得できるなら、！ ＞＜）
                        if (name == "BRGInstaller") { continue; }
                        if (name == "BRGCallInstall") { continue; }
                        if (name == "UploadM1") { continue; }
                        if (name == "LB4UploadModule") { continue; }
                        // Duplicates are detected ignoring case, so "Foo" and "foo" yield a single
                        // module.
                        if (!doExistsModuleName(ModuleList, name)) { ModuleList.Add(name); }
                    }
                    else if (CheckMethod.RegularExpression(line, @"^""SourcePath"" = ""8:.+\\\\Setups\\\\_Compress\\\\.+\.brgzip""$", true))
                    {
                        //exeとbrgzipを対象とする場合 @"^""SourcePath"" = ""8:.+(\.exe|\.brgzip)""$ で行けるが、地味に遅い
                        string[] lines = line.Split('\\');
                        // The last piece here ends in ".brgzip" plus the closing quote.
                        string b_n = lines[lines.Length - 1];
                        // Cutting five characters leaves a ".br" extension, which
                        // GetFileNameWithoutExtension then removes: "Foo.brgzip\"" becomes
                        // "Foo.br" and then "Foo".
                        b_n = b_n.Substring(0, b_n.Length - 5);
                        string name = Path.GetFileNameWithoutExtension(b_n);

                        //インストーラーは除外する
                        if (name == "BRGInstaller") { continue; }
                        if (name == "BRGCallInstall") { continue; }
                        if (name == "UploadM1") { continue; }
                        if (name == "LB4UploadModule") { continue; }
                        if (!doExistsModuleName(ModuleList, name)) { ModuleList.Add(name); }
                    }
                }
            }

            System.Collections.Generic.List<GitPath> gitPaths = new System.Collections.Generic.List<GitPath>();
            // Any module with no local repository throws, so the whole call fails instead of
            // returning a partial list.
            foreach (string module in ModuleList) { gitPaths.Add(doGetGitPath_FromModule(module)); }
            gitPaths.Sort(GitPath.GitPathCompare);
            return gitPaths.ToArray();
        }

        //モジュール名がリスト内に既に存在するかを確認する
        private bool doExistsModuleName(System.Collections.Generic.List<string> inModuleList, string inModuleName)
        {
            foreach (string ml in inModuleList)
            {
                // string.Compare with true ignores case.
                if (string.Compare(ml, inModuleName, true) == 0) { return true; }
            }

            return false;
        }

        //リポジトリを求める（モジュール名から）
        private GitPath doGetGitPath_FromModule(string inModuleName)
        {
            //ワークスペースを探す
            foreach (ProjectTypeCode ptc in m_ProjectTypes)
            {
                // Enum ToString gives paths such as "Command/Foo" for a module Foo.
                string p = ptc + "/" + inModuleName;
                GitPath gp_w = doGetGitPath(SpaceTypeCode.WorkSpace, p);
                if (gp_w != null) { return gp_w; }
            }

            //レファレンススペースを探す
            foreach (ProjectTypeCode ptc in m_ProjectTypes)
            {
                string p = ptc + "/" + inModuleName;
                GitPath gp_r = doGetGitPath(SpaceTypeCode.RefsSpace, p);
                if (gp_r != null) { return gp_r; }
            }

            // Reached only when no project type yields a local repository in either space.
            throw new UserException("モジュールが見つかりません" + Environment.NewLine + inModuleName);
        }


        //プロジェクト種別、スペース種別、パスからGITリポジトリ情報を作成する
        private GitPath doGetGitPath(SpaceTypeCode inSpaceType, string inPath)
        {
            // Unlike the single-argument overload, this tries only the given space.
            GitPath gp = new GitPath(inSpaceType, inPath);
            if (!gp.ExistsLocalRepository()) { return null; }
            return gp;
        }
    }

}
