using System.Collections.Generic;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// The header of an own-format archive: its compression and encryption and one member per
    /// stored file. It is stored as the UTF-8 of a plain BSTRX (compression, encryption, then each
    /// member's Plain), not encrypted, so it reads without the password.
    /// </summary>
    public class ORGRec_Header
    {
        public byte[] FileID { get; private set; }
        public ORGArchive.CompressTypeCode CompressType { get; private set; }
        public ORGArchive.EncryptTypeCode EncryptType { get; private set; }
        public List<ORGRec_Header_FileMember> FileMemberList { get; private set; }

        public ORGRec_Header(byte[] inFileID, ORGArchive.CompressTypeCode inCompressType, ORGArchive.EncryptTypeCode inEncryptType)
        {
            FileID = inFileID;
            CompressType = inCompressType;
            EncryptType = inEncryptType;
            FileMemberList = new List<ORGRec_Header_FileMember>();
        }

        public ORGRec_Header(byte[] inFileID, byte[] inBinary)
        {
            FileID = inFileID;
            BSTRX _BSTRX = new BSTRX(ConvertMethod.UTF8Byte2String(inBinary), BSTRX.StringStyle.Plain);
            CompressType = (ORGArchive.CompressTypeCode)int.Parse(_BSTRX[0]);
            EncryptType = (ORGArchive.EncryptTypeCode)int.Parse(_BSTRX[1]);
            FileMemberList = new List<ORGRec_Header_FileMember>();
            for (int _i = 2; _i < _BSTRX.Items.Length; _i++)
            {
                FileMemberList.Add(new ORGRec_Header_FileMember(this, _BSTRX[_i]));
            }
        }

        public byte[] Binary
        {
            get
            {
                BSTRX _BSTRX = new BSTRX(2);
                _BSTRX[0] = ((int)CompressType).ToString();
                _BSTRX[1] = ((int)EncryptType).ToString();
                foreach (ORGRec_Header_FileMember _Member in FileMemberList)
                {
                    _BSTRX.ItemList.Add(_Member.Plain);
                }
                return ConvertMethod.String2UTF8Byte(_BSTRX.Plain);
            }
        }
    }
}
