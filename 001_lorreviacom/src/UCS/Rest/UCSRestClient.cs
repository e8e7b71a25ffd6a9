/*
 * A REST client that signs each UCS request with an access ID and secret key and wraps every
 * response in UCSResultInfo. The constructors set the credentials, and AddHttpHeader adds
 * timestamp, signature, node and FIPS headers to the base headers. The Get/Put/Delete/Post
 * wrappers pass each base result to UCSResultInfo, whose constructor throws for statuses other
 * than OK and BadRequest. A static minute offset, shared by every instance, is applied to the
 * signed timestamp.
 */
using System.Collections.Generic;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using lorrevia.com.Bridge.Rest;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Rest
{
    public class UCSRestClient : BRGRestClient
    {
        /// <summary>
        /// User ID placed after the owner code for agent clients, so for owner "OWN" the access ID
        /// reads "OWN\#agent".
        /// </summary>
        public const string c_AgentUserID = "#agent";

        /// <summary>
        /// Builds a client from the agent configuration, using the web gate address, owner, node ID
        /// and web service password. It throws UserException when the agent is not installed or
        /// UseIntelligence is set, checked in that order.
        /// </summary>
        public static UCSRestClient GetUCSRestClient4Agent()
        {
            if (INIAgentENV.AgentNotInstall)
            {
                throw new UserException("Not Install Agent Configuration");
            }
            else if (INIAgentENV.UseIntelligence)
            {
                throw new UserException("Invalid Agent Environment(Intelligence Error)");
            }
            return new UCSRestClient(INIAgentENV.WebGate.FQDN, INIAgentENV.WebGate.Port, INIAgentENV.OwnerCD, INIAgentENV.NodeID, c_AgentUserID, INIAgentENV.WebServicePassword);
        }

        /// <summary>
        /// Same checks and settings as the parameterless overload, but passes the given HTTP
        /// timeout to the base client.
        /// </summary>
        public static UCSRestClient GetUCSRestClient4Agent(int inHttpTimeoutMilliseconds)
        {
            if (INIAgentENV.AgentNotInstall)
            {
                throw new UserException("Not Install Agent Configuration");
            }
            else if (INIAgentENV.UseIntelligence)
            {
                throw new UserException("Invalid Agent Environment(Intelligence Error)");
            }
            return new UCSRestClient(INIAgentENV.WebGate.FQDN, INIAgentENV.WebGate.Port, inHttpTimeoutMilliseconds, INIAgentENV.OwnerCD, INIAgentENV.NodeID, c_AgentUserID, INIAgentENV.WebServicePassword);
        }

        /// <summary>
        /// Minutes applied to the x-abm-date timestamp; because it is static, a change affects
        /// every instance, and 0 means no offset.
        /// </summary>
        private static int s_EffectMinutes_x_abm_date = 0;

        /// <summary>
        /// When true, a BadRequest response makes UCSResultInfo throw UCSBadRequestException
        /// instead of returning; every constructor starts it at false.
        /// </summary>
        public bool BadRequest2Throw { get; set; }

        public string AccessID { get; private set; }

        public string SecretAccessKey { get; private set; }

        /// <summary>
        /// Set only by the overloads that take a node ID; otherwise it stays null and the
        /// x-abm-node header is left out.
        /// </summary>
        public string NodeID { get; private set; }

        #region UCSRestClient
        public UCSRestClient(string inFQDN, int inPort, string inPrimaryOwner, string inNodeID, string inAccessID, string inSecretAccessKey)
            : this(inFQDN, inPort, inPrimaryOwner, inAccessID, inSecretAccessKey)
        {
            NodeID = inNodeID;
        }
        public UCSRestClient(string inFQDN, int inPort, int inHttpTimeoutMilliseconds, string inPrimaryOwner, string inNodeID, string inAccessID, string inSecretAccessKey)
            : this(inFQDN, inPort, inHttpTimeoutMilliseconds, inPrimaryOwner, inAccessID, inSecretAccessKey)
        {
            NodeID = inNodeID;
        }
        public UCSRestClient(string inFQDN, int inPort, string inPrimaryOwner, string inAccessID, string inSecretAccessKey)
            : base(inFQDN, inPort)
        {
            BadRequest2Throw = false;
            // The owner overloads qualify the access ID as owner, backslash, user; the overloads
            // without an owner keep the ID exactly as given.
            AccessID = inPrimaryOwner + "\\" + inAccessID;
            SecretAccessKey = inSecretAccessKey;
        }
        public UCSRestClient(string inFQDN, int inPort, int inHttpTimeoutMilliseconds, string inPrimaryOwner, string inAccessID, string inSecretAccessKey)
            : base(inFQDN, inPort, inHttpTimeoutMilliseconds)
        {
            BadRequest2Throw = false;
            AccessID = inPrimaryOwner + "\\" + inAccessID;
            SecretAccessKey = inSecretAccessKey;
        }
        public UCSRestClient(string inFQDN, int inPort, string inAccessID, string inSecretAccessKey)
            : base(inFQDN, inPort)
        {
            BadRequest2Throw = false;
            AccessID = inAccessID;
            SecretAccessKey = inSecretAccessKey;
        }
        public UCSRestClient(string inFQDN, int inPort, int inHttpTimeoutMilliseconds, string inAccessID, string inSecretAccessKey)
            : base(inFQDN, inPort, inHttpTimeoutMilliseconds)
        {
            BadRequest2Throw = false;
            AccessID = inAccessID;
            SecretAccessKey = inSecretAccessKey;
        }
        #endregion


        /// <summary>
        /// Sets the shared offset that AddHttpHeader reads for later requests from any client.
        /// </summary>
        public static void SetEffectMinutes_x_abm_date(int inEffectMinutes)
        {
            s_EffectMinutes_x_abm_date = inEffectMinutes;
        }

        protected override void AddHttpHeader()
        {
            base.AddHttpHeader();
            // One timestamp feeds both x-abm-date and the auth value, so the two headers always
            // describe the same instant.
            UTCDateTime iUTCDateTime = UTCDateTime.NowDateTime;
            // Only a nonzero offset leads to the AddMinutes call.
            if (s_EffectMinutes_x_abm_date != 0)
            {
                iUTCDateTime.AddMinutes(s_EffectMinutes_x_abm_date);
            }

            this.HttpRequestMessage.Headers.Add("x-abm-date", iUTCDateTime.SaveDateTime);
            // The auth value is derived from AccessID, the secret key and that same timestamp.
            this.HttpRequestMessage.Headers.Add("x-abm-auth", RestCommon.GetAuthString(AccessID, this.SecretAccessKey, iUTCDateTime));
            if (this.NodeID != null)
            {
                this.HttpRequestMessage.Headers.Add("x-abm-node", this.NodeID);
            }
            // Sends the current FIPSMode setting as text in its own header.
            this.HttpRequestMessage.Headers.Add("x-abm-fips", Bridge.Common.INIResource.FIPSMode.ToString());
        }

        #region Request
        /// <summary>
        /// Each request wrapper hands the base result to UCSResultInfo, so a call returns only for
        /// OK or, with BadRequest2Throw false, BadRequest; any other status surfaces as an
        /// exception from that constructor.
        /// </summary>
        public UCSResultInfo Get(string inUri)
        {
            return new UCSResultInfo(this, base.Get(inUri));
        }

        public UCSResultInfo Get(string inUri, Dictionary<string, string> inArguments)
        {
            return new UCSResultInfo(this, base.Get(inUri, inArguments));
        }

        public UCSResultInfo Put(string inUri, JsonBase inJsonBase)
        {
            return new UCSResultInfo(this, base.Put(inUri, inJsonBase));
        }

        public UCSResultInfo Put(string inUri, Dictionary<string, string> inArguments, JsonBase inJsonBase)
        {
            return new UCSResultInfo(this, base.Put(inUri, inArguments, inJsonBase));
        }

        public UCSResultInfo Delete(string inUri)
        {
            return new UCSResultInfo(this, base.Delete(inUri));
        }

        public UCSResultInfo Delete(string inUri, Dictionary<string, string> inArguments)
        {
            return new UCSResultInfo(this, base.Delete(inUri, inArguments));
        }

        public UCSResultInfo Post(string inUri, JsonBase inJsonBase)
        {
            return new UCSResultInfo(this, base.Post(inUri, inJsonBase));
        }

        public UCSResultInfo Post(string inUri, Dictionary<string, string> inArguments, JsonBase inJsonBase)
        {
            return new UCSResultInfo(this, base.Post(inUri, inArguments, inJsonBase));
        }
        #endregion
    }
}
