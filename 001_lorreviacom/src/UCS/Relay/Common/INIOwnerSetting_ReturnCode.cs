namespace lorrevia.com.UCS.Relay.Common
{
    /// <summary>
    /// A return code of an owner's command that counts as success; with NotRelay the messages
    /// count as not relayed.
    /// </summary>
    public class INIOwnerSetting_ReturnCode
    {
        public int ReturnCode { get; private set; }
        public bool NotRelay { get; private set; }

        public INIOwnerSetting_ReturnCode(int inReturnCode, bool inNotRelay)
        {
            ReturnCode = inReturnCode;
            NotRelay = inNotRelay;
        }
    }
}
