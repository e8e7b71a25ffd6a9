namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// Error codes of a 400 reply. The first letter tells the kind: E error, W warning; Z9999
    /// stands for a code this client does not know.
    /// </summary>
    public enum BadRequest_ErrorCD
    {
        None = 0,
        /// <summary>The requested object was not found.</summary>
        E9202 = 9202,
        /// <summary>The owner does not take notifications.</summary>
        E9232 = 9232,
        Z9999 = 99999
    }
}
