/*
 * Runs UCSRestClient against a local StubServer to check paging parameters, a bad request reported
 * in the result and, once BadRequest2Throw is set, as UCSBadRequestException, and a wrong secret
 * raising UCSUnauthorizedException.
 */
using System.Collections.Generic;
using System.Net;
using lorrevia.com.UCS.Common;
using lorrevia.com.UCS.Json;
using lorrevia.com.UCS.Rest;
using Xunit;

namespace UCSRelay.Tests
{
    public class RestClientTests
    {
        public RestClientTests()
        {
            Assert.NotNull(TestEnvironment.Home);
        }

        [Fact]
        public void UCSRestClient_ContentErrorCodesAndUnauthorized()
        {
            using (StubServer _Server = new StubServer())
            {
                // Two owners are enough to show that paging skips one and reports no further page.
                _Server.AddOwner("A01");
                _Server.AddOwner("B02");
                using (UCSRestClient _Client = new UCSRestClient("127.0.0.1", _Server.Port, "OWNER0", "relay", StubServer.c_Secret))
                {
                    // Skip 1 with Count 1 over two owners returns only B02, and hasNext is false
                    // because nothing follows it.
                    UCSResultInfo _Page = _Client.Get("/api/2014-11-23/Owners", new Dictionary<string, string> { { "Skip", "1" }, { "Count", "1" } });
                    Assert.Equal(HttpStatusCode.OK, _Page.HttpStatus);
                    JsonOwners _Owners = JsonOwners.GetObject(_Page.Content);
                    Assert.Equal("B02", _Owners.Owners[0].OwnerCD);
                    Assert.False(_Owners.hasNext);

                    // An unknown owner code gives 400 with error 9202, which EditDescriptions
                    // shows as "(E9202)".
                    UCSResultInfo _Missing = _Client.Get("/api/2014-11-23/Owners/cd@ZZZ/Nodes");
                    Assert.Equal(HttpStatusCode.BadRequest, _Missing.HttpStatus);
                    Assert.Equal(MessagingErrorCode.HREST9202, _Missing.BadRequest_ErrorCD);
                    Assert.True(_Missing.IsError);
                    Assert.Contains("(E9202)", _Missing.EditDescriptions);

                    // From here a bad request throws instead of returning, and the message names
                    // the path's end and the method.
                    _Client.BadRequest2Throw = true;
                    UCSBadRequestException _Thrown = Assert.Throws<UCSBadRequestException>(() => _Client.Get("/api/2014-11-23/Owners/cd@ZZZ/Messages"));
                    Assert.Contains("ZZZ/Messages(GET)", _Thrown.Message);
                    Assert.Equal(BadRequest_ErrorCD.E9202, _Thrown.UCSResultInfo.BadRequest_ErrorCD);
                }
                // The same server with a wrong secret must fail authentication on the first call.
                using (UCSRestClient _Client = new UCSRestClient("127.0.0.1", _Server.Port, "OWNER0", "relay", "wrong"))
                {
                    Assert.Throws<UCSUnauthorizedException>(() => _Client.Get("/api/2014-11-23/Owners"));
                }
            }
        }
    }
}
