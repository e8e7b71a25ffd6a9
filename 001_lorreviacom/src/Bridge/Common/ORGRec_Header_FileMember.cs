/*
 * Holds the metadata of one file stored in an archive, tied to the ORGRec_Header that owns it. A
 * member is created in one of two ways. From a file on disk it takes name, path, times and length
 * from the FileInfo and gets a fresh GUID as its ID. From a saved record it is rebuilt through
 * Plain, which parses the same eleven fields the getter writes. Position, stored length and buffer
 * length start at -1 and are set later through their setters. Compression is chosen from the file
 * size and encryption follows the header.
 */
using System.IO;

namespace lorrevia.com.Bridge.Common
{
    public class ORGRec_Header_FileMember
    {
        public ORGRec_Header Header
        {
            get { return m_Header; }
        }
        ORGRec_Header m_Header;
        public FileInfo FileInfo
        {
            get { return m_FileInfo; }
        }
        /// <summary>
        /// Only the FileInfo constructor sets this; a member rebuilt from Plain leaves it null.
        /// </summary>
        FileInfo m_FileInfo;
        public string ID
        {
            get { return m_ID; }
        }
        string m_ID;
        public string FileName
        {
            get { return m_FileName; }
        }
        string m_FileName;
        public string RelativePath
        {
            get { return m_RelativePath; }
        }
        string m_RelativePath;
        public string EntryName
        {
            // Empty relative path gives just the file name, otherwise the two are joined with "/",
            // so "docs" and "a.txt" give "docs/a.txt".
            get
            {
                if (m_RelativePath.Length == 0)
                {
                    return m_FileName;
                }
                else
                {
                    return m_RelativePath + "/" + m_FileName;
                }
            }
        }
        public UTCDateTime FileCreateTime
        {
            get { return m_FileCreateTime; }
        }
        UTCDateTime m_FileCreateTime;
        public UTCDateTime FileUpdateTime
        {
            get { return m_FileUpdateTime; }
        }
        UTCDateTime m_FileUpdateTime;
        public long FileLength
        {
            get { return m_FileLength; }
        }
        long m_FileLength;
        public long ArchiveFilePosition
        {
            get { return m_ArchiveFilePosition; }
            set { m_ArchiveFilePosition = value; }
        }
        /// <summary>
        /// Starts at -1 for a new member until a caller sets it, and Plain saves whatever value it
        /// holds, -1 included.
        /// </summary>
        long m_ArchiveFilePosition;
        public long ArchiveFileLength
        {
            get { return m_ArchiveFileLength; }
            set { m_ArchiveFileLength = value; }
        }
        long m_ArchiveFileLength;
        public int BufferLength
        {
            get { return m_BufferLength; }
            set { m_BufferLength = value; }
        }
        int m_BufferLength; // 必要ならセットしてください
        public ORGArchive.CompressTypeCode CompressType
        {
            get { return m_CompressType; }
        }
        ORGArchive.CompressTypeCode m_CompressType;
        public ORGArchive.EncryptTypeCode EncryptType
        {
            get { return m_EncryptType; }
        }
        ORGArchive.EncryptTypeCode m_EncryptType;

        public ORGRec_Header_FileMember(ORGRec_Header inHeader, string inFileName, string inRelativePath, FileInfo inFileInfo)
        {
            m_Header = inHeader;
            m_FileInfo = inFileInfo;

            m_ID = GUID.GetGUID();
            m_FileName = inFileName;
            m_RelativePath = inRelativePath;
            m_FileCreateTime = new UTCDateTime(inFileInfo.CreationTimeUtc);
            m_FileUpdateTime = new UTCDateTime(inFileInfo.LastWriteTimeUtc);
            m_FileLength = inFileInfo.Length;
            m_ArchiveFilePosition = -1;
            m_ArchiveFileLength = -1;
            m_BufferLength = -1; // 初期値
            // ファイルサイズのチェック
            if (m_FileInfo.Length < INIBRGArchive.CompressRangeFromBytes)
            {
                // Reached when the file is shorter than CompressRangeFromBytes. The range is
                // inclusive at both ends: with a range of 1,000 to 5,000 bytes, a 999-byte or
                // 5,001-byte file gets None, while a file of exactly 1,000 or 5,000 bytes takes
                // the header's setting.
                m_CompressType = ORGArchive.CompressTypeCode.None;
            }
            else if (m_FileInfo.Length > INIBRGArchive.CompressRangeToBytes)
            {
                m_CompressType = ORGArchive.CompressTypeCode.None;
            }
            else
            {
                m_CompressType = m_Header.CompressType; // ヘッダに全体の指定を任せる
            }
            m_EncryptType = m_Header.EncryptType;    // ヘッダに全体の指定を任せる
        }
        /// <summary>
        /// Rebuilds a member from a string produced by the Plain getter, taking every field from
        /// that string.
        /// </summary>
        public ORGRec_Header_FileMember(ORGRec_Header inHeader, string inPlain)
        {
            m_Header = inHeader;
            Plain = inPlain;
        }
        public string Plain
        {
            // Field order here and in the setter must match: ID, name, path, create time, update
            // time, length, archive position, archive length, buffer length, compression code,
            // encryption code. The enums are saved as their integer values, so renumbering them
            // changes how saved records are read back.
            get
            {
                BSTRX wBSTR = new BSTRX(11);
                wBSTR[0] = m_ID;
                wBSTR[1] = m_FileName;
                wBSTR[2] = m_RelativePath;
                wBSTR[3] = m_FileCreateTime.SaveDateTimeWithMillisec;
                wBSTR[4] = m_FileUpdateTime.SaveDateTimeWithMillisec;
                wBSTR[5] = m_FileLength.ToString();
                wBSTR[6] = m_ArchiveFilePosition.ToString();
                wBSTR[7] = m_ArchiveFileLength.ToString();
                wBSTR[8] = m_BufferLength.ToString();
                wBSTR[9] = ((int)m_CompressType).ToString();
                wBSTR[10] = ((int)m_EncryptType).ToString();
                return wBSTR.Plain;
            }
            private set
            {
                // A field that does not parse, such as a non-numeric length, makes the matching
                // Parse call throw, and the member is not built.
                BSTRX wBSTR = new BSTRX(value, BSTRX.StringStyle.Plain);
                m_ID = wBSTR[0];
                m_FileName = wBSTR[1];
                m_RelativePath = wBSTR[2];
                m_FileCreateTime = UTCDateTime.Parse(wBSTR[3]);
                m_FileUpdateTime = UTCDateTime.Parse(wBSTR[4]);
                m_FileLength = long.Parse(wBSTR[5]);
                m_ArchiveFilePosition = long.Parse(wBSTR[6]);
                m_ArchiveFileLength = long.Parse(wBSTR[7]);
                m_BufferLength = int.Parse(wBSTR[8]);
                m_CompressType = (ORGArchive.CompressTypeCode)int.Parse(wBSTR[9]);
                m_EncryptType = (ORGArchive.EncryptTypeCode)int.Parse(wBSTR[10]);
            }
        }
    }
}
