namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// An event log entry's type; the values of EventLogEntryType.
    /// </summary>
    public enum EventLogTypeCode
    {
        Error = 1,
        Warning = 2,
        Information = 4,
        SuccessAudit = 8,
        FailureAudit = 16
    }
}
