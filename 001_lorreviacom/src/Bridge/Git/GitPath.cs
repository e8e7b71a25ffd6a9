using System;
using System.IO;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Git
{
    /// <summary>
    /// A repository named by its path "PROJECTTYPE/NAME" (e.g. "Setup/RelaySetup") in a space;
    /// its local repository is that path under the space's folder (DevelopENV).
    /// </summary>
    public class GitPath
    {
        public SpaceTypeCode SpaceType { get; private set; }
        public ProjectTypeCode ProjectType { get; private set; }
        public string ProjectName { get; private set; }

        public GitPath(SpaceTypeCode inSpaceType, string inPath)
        {
            SpaceType = inSpaceType;
            string[] _Parts = inPath.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            ProjectTypeCode _ProjectType;
            if (_Parts.Length != 2 || !EnumMethod.TryParse(_Parts[0], true, out _ProjectType))
            {
                throw new UserException("Invalid Git Path : " + inPath);
            }
            ProjectType = _ProjectType;
            ProjectName = _Parts[1];
        }

        public string LocalRepositoryPath
        {
            get { return Path.Combine(SpaceType == SpaceTypeCode.WorkSpace ? DevelopENV.WorkSpaceFolderPath : DevelopENV.RefsSpaceFolderPath, ProjectType.ToString(), ProjectName); }
        }

        /// <summary>
        /// Whether the local repository exists: its folder holds ".git".
        /// </summary>
        public bool ExistsLocalRepository()
        {
            return Directory.Exists(Path.Combine(LocalRepositoryPath, ".git"));
        }

        /// <summary>
        /// Orders by project type, then by name ignoring case.
        /// </summary>
        public static int GitPathCompare(GitPath inX, GitPath inY)
        {
            int _Result = inX.ProjectType.CompareTo(inY.ProjectType);
            return _Result != 0 ? _Result : string.Compare(inX.ProjectName, inY.ProjectName, true);
        }
    }
}
