namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// How a bridge log writes its header: readable text, or BSTRX Base64Extension.
    /// </summary>
    public enum BridgeLogFormatCode
    {
        Plain = 100,
        Base64Extension = 200
    }
}
