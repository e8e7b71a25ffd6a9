/*
 * Reads text from a file or an embedded manifest resource through a StreamReader, either one line
 * per Read or all of it at once. Each constructor first registers doRelease with the base through
 * AddRelease. If opening fails, it calls doRelease itself and rethrows, so a half-opened stream is
 * closed. Callers loop on Read, use Line and Count while it returns true, and stop when EOF is
 * set.
 */
using System.IO;
using System.Text;
using System.Reflection;

namespace lorrevia.com.Bridge.Common
{
	public class TextReader : DisposeBase
	{
#region static method
		/// <summary>
		/// The using block disposes the reader even when reading throws.
		/// </summary>
		public static string ReadToEnd(Assembly inAssembly, string inResourceName, Encoding inEncoding)
		{
			using(TextReader tr = new TextReader(inAssembly, inResourceName, inEncoding))
			{
				return tr.ReadToEnd();
			}
		}
		public static string ReadToEnd(string inFilePath, FileShare inFileShare, Encoding inEncoding)
		{
			using(TextReader tr = new TextReader(inFilePath, inFileShare, inEncoding))
			{
				return tr.ReadToEnd();
			}
		}
#endregion
#region member var
		/// <summary>
		/// True only for the resource constructor. In that case the path, name, mode, access and
		/// share fields stay unset.
		/// </summary>
		private bool m_ResourceReader;
		private Stream m_rs = null;
		private FileStream m_fs = null;
		private StreamReader m_strm = null;
		private bool m_EOF = false;
		private string m_Line = null;
		private long m_FileLength = 0;
		private int m_Count = 0;
		private string m_FilePath;
		private string m_FileName;
		private FileMode m_FileMode;
		private FileAccess m_FileAccess;
		private FileShare m_FileShare;
		private Encoding m_Encoding;
#endregion
#region constructor
		/// <summary>
		/// GetManifestResourceStream returns null for an unknown name. The Length read then throws,
		/// which reaches the catch and rethrows after release.
		/// </summary>
		public TextReader(Assembly inAssembly, string inResourceName, Encoding inEncoding)
		{
			AddRelease(doRelease);
			try
			{
				m_ResourceReader = true;
				m_Encoding = inEncoding;
				m_rs = inAssembly.GetManifestResourceStream(inResourceName);
				// This is the byte length of the stream, not a count of characters or lines.
				m_FileLength = m_rs.Length;
				m_strm = new StreamReader(m_rs, inEncoding);
			}
			catch
			{
				doRelease();
				throw;
			}
		}
		/// <summary>
		/// FileShare.Read lets other openers read but not write while this reader holds the file.
		/// </summary>
		public TextReader(string inFilePath, Encoding inEncoding)
		{
			AddRelease(doRelease);
			try
			{
				m_FilePath = inFilePath;
				m_FileMode = FileMode.Open;
				m_FileAccess = FileAccess.Read;
				m_FileShare = FileShare.Read;
				m_Encoding = inEncoding;
				doOpen();
			}
			catch
			{
				doRelease();
				throw;
			}
		}
		private void doOpen()
		{
			m_FileName = Path.GetFileName(m_FilePath);
			m_fs = new FileStream(m_FilePath, m_FileMode, m_FileAccess, m_FileShare);
			m_strm = new StreamReader(m_fs, m_Encoding);
			// FileLength is taken once at open, so growth of the file after that is not reflected.
			m_FileLength = m_fs.Length;
		}
		public TextReader(string inFilePath, FileShare inFileShare, Encoding inEncoding)
		{
			AddRelease(doRelease);
			try
			{
				m_FilePath = inFilePath;
				m_FileMode = FileMode.Open;
				m_FileAccess = FileAccess.Read;
				m_FileShare = inFileShare;
				m_Encoding = inEncoding;
				doOpen();
			}
			catch
			{
				doRelease();
				throw;
			}
		}
#endregion
#region release
		/// <summary>
		/// The reader is closed first, then the underlying stream. Each field is nulled, so a
		/// repeated call does nothing.
		/// </summary>
		private void doRelease()
		{
			if(m_strm != null)
			{
				m_strm.Close();
				m_strm.Dispose();
				m_strm = null;
			}
			if(m_fs != null)
			{
				m_fs.Close();
				m_fs.Dispose();
				m_fs = null;
			}
			if(m_rs != null)
			{
				m_rs.Close();
				m_rs.Dispose();
				m_rs = null;
			}
		}
#endregion
#region property
		public bool EOF
		{
			get
			{
				return m_EOF;
			}
		}
		public long FileLength
		{
			get
			{
				return m_FileLength;
			}
		}
#endregion
#region method
		/// <summary>
		/// Reads from the current position, so lines already consumed by Read are not included.
		/// </summary>
		protected string ReadToEnd()
		{
			return m_strm.ReadToEnd();
		}
		/// <summary>
		/// Count goes up only for lines actually read and is never reset. Once EOF is reached,
		/// m_Line is null.
		/// </summary>
		public bool Read()
		{
			m_Line = m_strm.ReadLine();
			if(m_Line == null)
			{
				m_EOF = true;
				return false;
			}
			m_EOF = false;
			m_Count = m_Count + 1;
			return true;
		}
		public string Line
		{
			get
			{
				// Before the first Read, EOF is false and m_Line is null, so Line returns null
				// rather than throwing.
				if(EOF)
				{
					throw new UserException("this file is EOF!");
				}
				return m_Line;
			}
		}
		public int Count
		{
			get
			{
				return m_Count;
			}
		}

		public bool ResourceReader
		{
			get
			{
				return m_ResourceReader;
			}
		}
		public string FilePath
		{
			get
			{
				return m_FilePath;
			}
		}
		public string FileName
		{
			get
			{
				return m_FileName;
			}
		}
		public FileMode FileMode
		{
			get
			{
				return m_FileMode;
			}
		}
		public FileAccess FileAccess
		{
			get
			{
				return m_FileAccess;
			}
		}
		public FileShare FileShare
		{
			get
			{
				return m_FileShare;
			}
		}
		public Encoding Encoding
		{
			get
			{
				return m_Encoding;
			}
		}
#endregion
	}
}
