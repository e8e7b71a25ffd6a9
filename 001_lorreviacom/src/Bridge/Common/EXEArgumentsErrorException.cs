/*
 * A UserException that carries only the given message, with no inner exception.
 */
namespace lorrevia.com.Bridge.Common
{
    public class EXEArgumentsErrorException : UserException
    {
        public EXEArgumentsErrorException(string inMessage) : base(inMessage) { }
    }
}
