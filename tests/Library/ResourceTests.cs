/*
 * Checks that DTSResource and LB4Resource each look up a message by resource name and number and
 * fill the given arguments into it.
 */
using lorrevia.com.DTS.Resource;
using lorrevia.com.LB4.Common;
using Xunit;

namespace UCSRelay.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void DTSAndLB4Resources_LookUpTheirOwnNamespace()
        {
            Assert.Equal("> [./DTSCommon.cs($(LineNumber)):$(ErrorCode)] @ a に例外が発生しました。( ErrorMessage = b) <", new DTSResource("DTSCommon").GetMessage(1010, "a", "b"));
            Assert.Equal("(1000) x", new LB4Resource("LB4ModuleInfo").GetMessage(1000, "x"));
        }
    }
}
