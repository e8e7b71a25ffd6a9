namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// The version of the system message codes.
    /// </summary>
    public enum SystemMessageVersionCode
    {
        Version1 = 100
    }
}
