namespace lorrevia.com.Bridge.WinForm
{
    public class ResultDef
    {
        /// <summary>
        /// Input check results; each value is a message code of the library's own resource
        /// (BridgeCommon), with the field's label as {0}.
        /// </summary>
        public enum StatusCode
        {
            NecessaryDataNothing = 1010,
            DataValueError = 1020,
            DataValueError1 = 1021,
            DataValueError2 = 1022,
            DataLength = 1030
        }
    }
}
