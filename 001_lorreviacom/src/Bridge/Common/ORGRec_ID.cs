/*
 * Recognises and reads the trailer at the end of an archive file. The last 24 bytes hold a fixed
 * ID, the 4 bytes before them hold a big-endian length, and that many bytes before those hold the
 * header data passed to ORGRec_Header. CheckID only reports whether the ID matches. GetHeader runs
 * the same checks, throws UserException on any mismatch, and then reads the length and the header.
 */
using System;
using System.IO;

namespace lorrevia.com.Bridge.Common
{
    public class ORGRec_ID
    {
        const int c_IDLength = 24;
        const string c_ID = "BRIDGEARCHIVE";
        const string c_CurrentVersion = "010000";
        const string c_NotUse = "00000";
        public static byte[] CurrentFileID
        {
            get
            {
                // 13 + 6 + 5 ASCII characters give exactly 24 UTF-8 bytes, so this check only
                // fails if the constants change.
                byte[] wIDBytes = ConvertMethod.String2UTF8Byte(c_ID + c_CurrentVersion + c_NotUse);
                if (wIDBytes.Length != c_IDLength)
                {
                    throw new UserException("Invalid FileID:");
                }
                return wIDBytes;
            }
        }
        public static bool CheckID(string inFilePath)
        {
            FileInfo wFileInfo = new FileInfo(inFilePath);
            if (!wFileInfo.Exists)
            {
                return false;
            }
            // 28 bytes is the smallest file that can hold both the ID and the length field.
            if (wFileInfo.Length < c_IDLength + 4)
            {
                return false;
            }
            using (BinaryReader wBR = new BinaryReader(wFileInfo.FullName, wFileInfo.Length - c_IDLength, FileShare.Read))
            {
                if (!wBR.Read(c_IDLength))
                {
                    return false;
                }
                if (!CheckMethod.CompareBytes(wBR.Binary, ORGRec_ID.CurrentFileID))
                {
                    return false;
                }
            }
            return true;
        }

        public static ORGRec_Header GetHeader(string inFilePath)
        {
            FileInfo wFileInfo = new FileInfo(inFilePath);
            if (!wFileInfo.Exists)
            {
                throw new UserException("Invalid Archive Type");
            }
            if (wFileInfo.Length < c_IDLength + 4)
            {
                throw new UserException("Invalid Archive Type");
            }
            byte[] wFileIDBytes;
            using (BinaryReader wBR = new BinaryReader(wFileInfo.FullName, wFileInfo.Length - c_IDLength, FileShare.Read))
            {
                if (!wBR.Read(c_IDLength))
                {
                    throw new UserException("Invalid Archive Type");
                }
                wFileIDBytes = wBR.Binary;
                if (!CheckMethod.CompareBytes(wFileIDBytes, ORGRec_ID.CurrentFileID))
                {
                    throw new UserException("Invalid Archive Type");
                }
            }
            int wDataOffset;
            // Example: for a 1,000-byte file, the ID is read from offset 976 and the length from
            // offset 972. A stored length of 200 then places the header at offsets 772 to 971.
            using (BinaryReader wBR = new BinaryReader(wFileInfo.FullName, wFileInfo.Length - c_IDLength - 4, FileShare.Read))
            {
                if (!wBR.Read(4))
                {
                    throw new UserException("Invalid Archive Type");
                }
                wDataOffset = ConvertMethod.BigEndianBytes2Int(wBR.Binary);
                // A zero or negative length is rejected, so a header always has at least one byte.
                if (wDataOffset < 1)
                {
                    throw new UserException("Invalid Archive Type");
                }
            }
            using (BinaryReader wBR = new BinaryReader(wFileInfo.FullName, wFileInfo.Length - c_IDLength - 4 - wDataOffset, FileShare.Read))
            {
                if (!wBR.Read(wDataOffset))
                {
                    throw new UserException("Invalid Archive Type");
                }
                if (wBR.Binary.Length != wDataOffset)
                {
                    throw new UserException("Invalid Archive Type");
                }
                return new ORGRec_Header(wFileIDBytes, wBR.Binary);
            }
        }
    }
}
