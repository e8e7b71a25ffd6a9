namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// The registry hive a RegBase opens.
    /// </summary>
    public enum RegTypeCode
    {
        CurrentUser = 100,
        LocalMachine = 200
    }
}
