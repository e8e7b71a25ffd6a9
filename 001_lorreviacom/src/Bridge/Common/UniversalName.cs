/*
 * Turns a local path on a drive letter into its network UNC name by calling WNetGetUniversalName
 * in mpr. The public methods first resolve the full path and return the input unchanged if
 * anything throws. The folder variant passes its result through FileControl.FormatFolderPath.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace lorrevia.com.Bridge.Common
{
	public class UniversalName
	{
		/// <summary>
		/// 戻り値  
		/// </summary>
		const int NO_ERROR = 0;									// 正常終了
		const int ERROR_ACCESS_DENIED = 5;						// アクセス拒否
		const int ERROR_MORE_DATA = 234;
		const int ERROR_NOT_CONNECTED = 2250;
		const int UNIVERSAL_NAME_INFO_LEVEL = 1;

		public static bool IsValidFilePath(string fileName)
		{
			// Accepts only a drive letter, the volume separator and a directory separator at the
			// start. For example, "c:\data" passes, while "\\server\share" and "data" fail.
			if (fileName == null || fileName.Length < 3) return false;
			char c = Char.ToUpper(fileName[0]);
			if (c < 'A' || 'Z' < c) return false;
			if (fileName[1] != Path.VolumeSeparatorChar) return false;
			if (fileName[2] != Path.DirectorySeparatorChar) return false;
			return true;
		}

		[Serializable()]
		private struct UNIVERSAL_NAME_INFO
		{
			//the UNC network name string (e.g. "\\Computer\SharedFolder")
			[MarshalAs(UnmanagedType.LPTStr)]
			public string lpUniversalName;
		}

		[DllImport("mpr", CharSet = CharSet.Auto)]
		private static extern int WNetGetUniversalName(string lpLocalPath, int dwInfoLevel, ref UNIVERSAL_NAME_INFO lpBuffer, ref int lpBufferSize);	
		
		[DllImport("mpr", CharSet = CharSet.Auto)]
		private static extern int WNetGetUniversalName(string lpLocalPath, int dwInfoLevel, IntPtr lpBuffer, ref int lpBufferSize);

		public static string GetUniversalFileName(string inFileName)
		{
			try
			{
				// FileInfo throws on malformed paths, and the catch then returns the input
				// unchanged.
				FileInfo uFi = new FileInfo(inFileName);
				return GetUniversalName(uFi.FullName);
			}
			catch
			{
				return inFileName;
			}
		}

		public static string GetUniversalFolderName(string inFolderName)
		{
			try
			{
				DirectoryInfo uDi = new DirectoryInfo(inFolderName);
				return FileControl.FormatFolderPath(GetUniversalName(uDi.FullName));
			}
			catch
			{
				return inFolderName;
			}
		}

		/// <summary>
		/// Paths that are not on a drive letter come back as their full path without calling the
		/// API.
		/// </summary>
		private static  string GetUniversalName(string inName)
		{
			if (inName == null || inName.Length == 0) return String.Empty;

			inName = Path.GetFullPath(inName);
			if (!IsValidFilePath(inName)) return inName;

			int error = 0;
			UNIVERSAL_NAME_INFO structure = new UNIVERSAL_NAME_INFO();
			int bufferSize = Marshal.SizeOf(structure);
			// The first call offers only the struct's size. When the function answers
			// ERROR_MORE_DATA, bufferSize has been updated to the size needed for the second call.
			error = WNetGetUniversalName(inName, UNIVERSAL_NAME_INFO_LEVEL, ref structure, ref bufferSize);
			if (error == ERROR_MORE_DATA)
			{
				//_lpBuffer確保
				IntPtr ptr = Marshal.AllocHGlobal(bufferSize);
				try
				{
					error = WNetGetUniversalName(inName, UNIVERSAL_NAME_INFO_LEVEL, ptr, ref bufferSize);
					if (error == NO_ERROR)
					{
						structure = (UNIVERSAL_NAME_INFO)Marshal.PtrToStructure(ptr, typeof(UNIVERSAL_NAME_INFO));
					}
				}
				finally
				{
					// Freed in finally, so the buffer is released even when the second call or the
					// struct copy fails.
					Marshal.FreeHGlobal(ptr);
				}
			}

			// Results are handled three ways. Success gives the UNC name. ERROR_NOT_CONNECTED, for
			// a drive that is not redirected, gives the full local path. Any other error returns
			// an empty string, which reaches callers as is because no exception is thrown.
			if (error == NO_ERROR)
			{
				return structure.lpUniversalName;
			}
			else if (error == ERROR_NOT_CONNECTED)
			{
				//STEP1でC:\データ\■■保守資料\...となるため
				//WNetGetUniversalNameから戻ってくる値のチェック処理を実装
				//net useの工程が必要なものは失敗
				return inName;
			}
			return String.Empty;
		}
	}
}
