/*
 * Holds one log entry as five values that only the constructor sets. Every setter is private, so a
 * record cannot change after it is built. No value is checked, so null text or any int code is
 * kept as given.
 */
namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// One record of a bridge log.
    /// </summary>
    public class BRGLogRecord
    {
        public enum LogRecTypeCode
        {
            Information = 100,
            Warning = 200,
            Error = 300
        }

        public LogRecTypeCode LogRecType { get; private set; }
        public string SubModule { get; private set; }
        public string OwnerCD { get; private set; }
        public int MessageCD { get; private set; }
        public string Message { get; private set; }

        public BRGLogRecord(LogRecTypeCode inLogRecType, string inSubModule, string inOwnerCD, int inMessageCD, string inMessage)
        {
            LogRecType = inLogRecType;
            SubModule = inSubModule;
            OwnerCD = inOwnerCD;
            MessageCD = inMessageCD;
            Message = inMessage;
        }
    }
}
