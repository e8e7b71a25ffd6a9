/*
 * Presents one header member of an own-format archive as a ZIPEntry, taking its file name and
 * uncompressed size from that member's EntryName and FileLength.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A file stored in an own-format archive.
    /// </summary>
    public class ORGEntry : ZIPEntry
    {
        private readonly ORGRec_Header_FileMember m_FileMember;

        internal ORGEntry(ORGRec_Header_FileMember inFileMember)
        {
            m_FileMember = inFileMember;
        }

        public override string FileName { get { return m_FileMember.EntryName; } }
        public override Int64 UncompressedSize { get { return m_FileMember.FileLength; } }
    }
}
