/*
 * Opens a file for reading from a given byte offset and hands it out in chunks through Read, each
 * chunk replacing Binary. With compression on, the file from that offset is read as gzip, and the
 * chunks are decompressed bytes. Dispose clears the stream, so Read must not be called after it.
 */
using System.IO;
using System.IO.Compression;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Reads a file from a position in chunks, optionally through gzip decompression.
    /// </summary>
    public class BinaryReader : DisposeBase
    {
        private FileStream m_FileStream;
        private Stream m_Stream;

        /// <summary>The bytes of the last Read.</summary>
        public byte[] Binary { get; private set; }
        public bool Compress { get; private set; }

        public BinaryReader(string inFilePath, FileShare inFileShare) : this(inFilePath, 0, inFileShare, false) { }
        public BinaryReader(string inFilePath, FileShare inFileShare, bool inCompress) : this(inFilePath, 0, inFileShare, inCompress) { }
        public BinaryReader(string inFilePath, long inPosition, FileShare inFileShare) : this(inFilePath, inPosition, inFileShare, false) { }

        public BinaryReader(string inFilePath, long inPosition, FileShare inFileShare, bool inCompress)
        {
            AddRelease(doRelease);
            Compress = inCompress;
            m_FileStream = new FileStream(inFilePath, FileMode.Open, FileAccess.Read, inFileShare);
            // The offset is set before the gzip stream wraps the file, so decompression starts at
            // this byte. The offset counts compressed file bytes, not decompressed output.
            m_FileStream.Position = inPosition;
            // leaveOpen is true, so the gzip stream does not close the file stream, and doRelease
            // disposes each.
            m_Stream = inCompress ? (Stream)new GZipStream(m_FileStream, CompressionMode.Decompress, true) : m_FileStream;
        }

        /// <summary>
        /// Reads the count of bytes, fewer only at the end; false when nothing was left.
        /// </summary>
        public bool Read(int inCount)
        {
            byte[] _Buffer = new byte[inCount];
            int _Total = 0;
            while (_Total < inCount)
            {
                // Stream.Read may return fewer bytes than asked, above all through gzip. The loop
                // keeps reading until the count is reached or a 0 marks the end.
                int _Read = m_Stream.Read(_Buffer, _Total, inCount - _Total);
                if (_Read == 0)
                {
                    break;
                }
                _Total += _Read;
            }
            if (_Total < inCount)
            {
                // Binary is trimmed to what was read: asking for 100 bytes with 30 left gives 30
                // bytes, and the next Read gives an empty array and false.
                System.Array.Resize(ref _Buffer, _Total);
            }
            Binary = _Buffer;
            return _Total > 0;
        }

        private void doRelease()
        {
            if (m_Stream != null)
            {
                m_Stream.Dispose();
                m_FileStream.Dispose();
                m_Stream = null;
            }
        }
    }
}
