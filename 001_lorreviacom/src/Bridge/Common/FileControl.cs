using System;
using System.IO;

namespace lorrevia.com.Bridge.Common
{
    public enum CheckPathResultCode
    {
        OK = 0,
        ParentNotFound = 100,
        RootNotFound = 200,
        InvalidPath = 300
    }

    public class FileControl
    {
        /// <summary>
        /// Deletes the folder with everything in it.
        /// </summary>
        public static void DeleteFolder(string inFolderPath)
        {
            Directory.Delete(inFolderPath, true);
        }

        /// <summary>
        /// A byte count for display: "512 B", "1.5 KB", "20.0 MB", up to TB.
        /// </summary>
        public static string EditFileSize(long inBytes)
        {
            string[] _Units = new string[] { "KB", "MB", "GB", "TB" };
            if (Math.Abs(inBytes) < 1024)
            {
                return inBytes.ToString("#,##0") + " B";
            }
            double _Size = inBytes;
            int _Unit = -1;
            while (Math.Abs(_Size) >= 1024 && _Unit < _Units.Length - 1)
            {
                _Size /= 1024;
                _Unit++;
            }
            return _Size.ToString("#,##0.0") + " " + _Units[_Unit];
        }

        /// <summary>
        /// The folder path ending with a directory separator; an empty path stays empty.
        /// </summary>
        public static string FormatFolderPath(string inFolderPath)
        {
            if (inFolderPath.Length == 0 || inFolderPath.EndsWith(Path.DirectorySeparatorChar.ToString()) || inFolderPath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                return inFolderPath;
            }
            return inFolderPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Checks that the path is valid and its root exists; with inCheckParent the folder that
        /// would hold the file must exist too.
        /// </summary>
        public static CheckPathResultCode CheckFilePath(string inFilePath, bool inCheckParent, out FileInfo outFileInfo)
        {
            outFileInfo = null;
            try
            {
                outFileInfo = new FileInfo(inFilePath);
            }
            catch (Exception)
            {
                return CheckPathResultCode.InvalidPath;
            }
            if (!Directory.Exists(Path.GetPathRoot(outFileInfo.FullName)))
            {
                return CheckPathResultCode.RootNotFound;
            }
            if (inCheckParent && !outFileInfo.Directory.Exists)
            {
                return CheckPathResultCode.ParentNotFound;
            }
            return CheckPathResultCode.OK;
        }

        /// <summary>
        /// Checks that the path is valid and that its root and parent folder exist; the folder
        /// itself may be missing.
        /// </summary>
        public static CheckPathResultCode CheckFolderPath(string inFolderPath, out DirectoryInfo outDirectoryInfo)
        {
            outDirectoryInfo = null;
            try
            {
                outDirectoryInfo = new DirectoryInfo(inFolderPath);
            }
            catch (Exception)
            {
                return CheckPathResultCode.InvalidPath;
            }
            if (!Directory.Exists(outDirectoryInfo.Root.FullName))
            {
                return CheckPathResultCode.RootNotFound;
            }
            if (outDirectoryInfo.Parent != null && !outDirectoryInfo.Parent.Exists)
            {
                return CheckPathResultCode.ParentNotFound;
            }
            return CheckPathResultCode.OK;
        }
    }
}
