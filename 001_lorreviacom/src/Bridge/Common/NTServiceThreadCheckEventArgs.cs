namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// The check after each enqueue pass; setting Cancel stops the service.
    /// </summary>
    public class NTServiceThreadCheckEventArgs : NTServiceEventArgs
    {
    }
}
