/*
 * Writes lines of text to a file opened in the constructor with write access. By default the file
 * is created or truncated, with no sharing. Construction and release follow the same pattern as
 * the reader: doRelease is registered first, and it is also called directly when opening fails.
 * Write adds one line and counts it. Flush, AutoFlush and disposal control when buffered text
 * reaches the file.
 */
using System.IO;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
	public class TextWriter : DisposeBase
	{
#region member var
		private FileStream m_fs = null;
		private StreamWriter m_strm = null;
		private string m_FilePath;
		private string m_FileName;
		private FileMode m_FileMode;
		private FileAccess m_FileAccess;
		private FileShare m_FileShare;
		private Encoding m_Encoding;
		private int m_Count = 0;
#endregion
#region constructor
		public TextWriter(string inFilePath, Encoding inEncoding)
		{
			AddRelease(doRelease);
			try
			{
				m_FilePath = inFilePath;
				m_FileMode = FileMode.Create;
				m_FileAccess = FileAccess.Write;
				// FileMode.Create truncates an existing file, and FileShare.None keeps any other
				// opener out while it is held.
				m_FileShare = FileShare.None;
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
            // Appending is refused when sharing is None. Because the three-argument constructor
            // always uses None, Append only works through the four-argument constructor with
            // another share mode.
            if (m_FileMode == FileMode.Append && m_FileShare == FileShare.None)
			{
				throw new UserException("TextWriter Error --- Append & None!");
			}
			m_FileName = Path.GetFileName(m_FilePath);
			m_fs = new FileStream(m_FilePath, m_FileMode, m_FileAccess, m_FileShare);
			m_strm = new StreamWriter(m_fs, m_Encoding);
		}
		public TextWriter(string inFilePath, FileMode inFileMode, Encoding inEncoding)
		{
			AddRelease(doRelease);
			try
			{
				m_FilePath = inFilePath;
				// Any FileMode is accepted here, but Append throws in doOpen because this
				// constructor fixes sharing to None.
				m_FileMode = inFileMode;
				m_FileAccess = FileAccess.Write;
				m_FileShare = FileShare.None;
				m_Encoding = inEncoding;
				doOpen();
			}
			catch
			{
				doRelease();
				throw;
			}
		}
		public TextWriter(string inFilePath, FileShare inFileShare, FileMode inFileMode, Encoding inEncoding)
		{
			AddRelease(doRelease);
			try
			{
				m_FilePath = inFilePath;
				m_FileMode = inFileMode;
				m_FileAccess = FileAccess.Write;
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
#region property
		public bool AutoFlush
		{
			get
			{
				return m_strm.AutoFlush;
			}
			set
			{
				m_strm.AutoFlush = value;
			}
		}
#endregion
#region release
		/// <summary>
		/// The file stream is flushed to disk first. The writer is then closed, which writes its
		/// own buffer into the stream, and only after that is the stream closed.
		/// </summary>
		private void doRelease()
		{
			if(m_fs != null)
			{
				m_fs.Flush(true);
				if(m_strm != null)
				{
					m_strm.Close();
					m_strm.Dispose();
					m_strm = null;
				}
				m_fs.Close();
				m_fs.Dispose();
				m_fs = null;
			}
		}
#endregion
#region method
		public void Write(string inLine)
		{
			// WriteLine appends the writer's newline sequence after inLine, and Count counts these
			// calls.
			m_strm.WriteLine(inLine);
			m_Count = m_Count + 1;
		}
		public void Flush()
		{
			// Flush pushes the writer's buffer into the file stream. With AutoFlush true, this
			// happens after every Write.
			m_strm.Flush();
		}
		public int Count
		{
			get
			{
				return m_Count;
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
		public long Length
		{
			get
			{
				// Text still held in the StreamWriter buffer is not included until it has been
				// flushed.
				return m_fs.Length;
			}
		}
#endregion
	}
}
