using System.Resources;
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
            MissingManifestResourceException _DTS = Assert.Throws<MissingManifestResourceException>(() => new DTSResource("DTSCommon").GetMessage(1000));
            Assert.Contains("lorrevia.com.DTS.Resource.DTSCommon", _DTS.Message);
            MissingManifestResourceException _LB4 = Assert.Throws<MissingManifestResourceException>(() => new LB4Resource(typeof(ResourceTests).Assembly).GetMessage(1000));
            Assert.Contains("lorrevia.com.LB4.Common.UCSRelay.Tests", _LB4.Message);
        }
    }
}
