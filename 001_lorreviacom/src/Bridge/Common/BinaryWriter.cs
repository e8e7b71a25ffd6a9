/*
 * Opens a file with the given mode and sharing and passes each Write straight to it, or through a
 * gzip stream when compressing. Compressed data is only partly in the file until Dispose ends the
 * gzip stream.
 */
using System.IO;
using System.IO.Compression;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Writes bytes to a file, optionally through gzip compression; the gzip data is complete when
    /// the writer is disposed.
    /// </summary>
    public class BinaryWriter : DisposeBase
    {
        private FileStream m_FileStream;
        private Stream m_Stream;

        public BinaryWriter(string inFilePath, FileShare inFileShare, FileMode inFileMode) : this(inFilePath, inFileShare, inFileMode, false) { }

        public BinaryWriter(string inFilePath, FileShare inFileShare, FileMode inFileMode, bool inCompress)
        {
            AddRelease(doRelease);
            m_FileStream = new FileStream(inFilePath, inFileMode, FileAccess.Write, inFileShare);
            m_Stream = inCompress ? (Stream)new GZipStream(m_FileStream, CompressionMode.Compress, true) : m_FileStream;
        }

        public void Write(byte[] inBinary)
        {
            m_Stream.Write(inBinary, 0, inBinary.Length);
        }

        private void doRelease()
        {
            if (m_Stream != null)
            {
                // The gzip stream is disposed first so it writes its last block and footer into
                // the still-open file. Closing the file first would leave those bytes out.
                m_Stream.Dispose();
                m_FileStream.Dispose();
                m_Stream = null;
            }
        }
    }
}
