using System;
using System.Security.Cryptography;
using System.Text;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Rest
{
    public class RestCommon
    {
        /// <summary>
        /// The x-abm-auth value: Base64 of HMAC-SHA256, keyed by the secret, over the access ID, a
        /// line feed and the request time's SaveDateTime (the x-abm-date value).
        /// </summary>
        public static string GetAuthString(string inAccessID, string inSecretAccessKey, UTCDateTime inUTCDateTime)
        {
            using (HMACSHA256 _HMAC = new HMACSHA256(Encoding.UTF8.GetBytes(inSecretAccessKey ?? string.Empty)))
            {
                return Convert.ToBase64String(_HMAC.ComputeHash(Encoding.UTF8.GetBytes(inAccessID + "\n" + inUTCDateTime.SaveDateTime)));
            }
        }
    }
}
