namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// The state a custom watch reports.
    /// </summary>
    public enum CustomStatusCode
    {
        Normal = 100,
        Warning = 200,
        Error = 300
    }
}
