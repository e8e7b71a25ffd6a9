/*
 * Sends HTTP requests through one HttpClient per instance; the client holds the timeout and is
 * disposed with the instance. Every verb method funnels into doSend. doSend builds the URL,
 * creates the request, lets AddHttpHeader add to it, sends it synchronously, and wraps the status,
 * body, URI and method into a BRGResultInfo.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.Bridge.Rest
{
    /// <summary>
    /// REST calls to one server: the URL is INIResource.HttpScheme, the FQDN and the port, the
    /// arguments go into the query string, a JSON body is sent as UTF-8. A reply of any status is
    /// returned as a BRGResultInfo, not thrown.
    /// </summary>
    public class BRGRestClient : IDisposable
    {
        private readonly HttpClient m_HttpClient;

        public string FQDN { get; private set; }
        public int Port { get; private set; }

        /// <summary>
        /// The request being sent, for AddHttpHeader to put its headers on.
        /// </summary>
        protected HttpRequestMessage HttpRequestMessage { get; private set; }

        /// <summary>
        /// The default of 100000 ms equals HttpClient's own 100-second default.
        /// </summary>
        public BRGRestClient(string inFQDN, int inPort) : this(inFQDN, inPort, 100000) { }

        public BRGRestClient(string inFQDN, int inPort, int inHttpTimeoutMilliseconds)
        {
            FQDN = inFQDN;
            Port = inPort;
            m_HttpClient = new HttpClient();
            m_HttpClient.Timeout = TimeSpan.FromMilliseconds(inHttpTimeoutMilliseconds);
        }

        /// <summary>
        /// Called for every request before it is sent.
        /// </summary>
        protected virtual void AddHttpHeader()
        {
            // An override that skips the base call drops this JSON Accept header.
            // HttpRequestMessage is only set while doSend is building a request.
            HttpRequestMessage.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public BRGResultInfo Get(string inUri) { return doSend(HttpMethod.Get, inUri, null, null); }
        public BRGResultInfo Get(string inUri, Dictionary<string, string> inArguments) { return doSend(HttpMethod.Get, inUri, inArguments, null); }
        public BRGResultInfo Put(string inUri, JsonBase inJsonBase) { return doSend(HttpMethod.Put, inUri, null, inJsonBase); }
        public BRGResultInfo Put(string inUri, Dictionary<string, string> inArguments, JsonBase inJsonBase) { return doSend(HttpMethod.Put, inUri, inArguments, inJsonBase); }
        public BRGResultInfo Post(string inUri, JsonBase inJsonBase) { return doSend(HttpMethod.Post, inUri, null, inJsonBase); }
        public BRGResultInfo Post(string inUri, Dictionary<string, string> inArguments, JsonBase inJsonBase) { return doSend(HttpMethod.Post, inUri, inArguments, inJsonBase); }
        public BRGResultInfo Delete(string inUri) { return doSend(HttpMethod.Delete, inUri, null, null); }
        public BRGResultInfo Delete(string inUri, Dictionary<string, string> inArguments) { return doSend(HttpMethod.Delete, inUri, inArguments, null); }

        private BRGResultInfo doSend(HttpMethod inMethod, string inUri, Dictionary<string, string> inArguments, JsonBase inJsonBase)
        {
            StringBuilder _Url = new StringBuilder(INIResource.HttpScheme + "://" + FQDN + ":" + Port + inUri);
            if (inArguments != null)
            {
                // The first argument gets '?' and later ones '&'. Keys and values are
                // percent-escaped and a null value becomes empty, e.g. a="x y", b=null appends
                // ?a=x%20y&b=.
                char _Separator = '?';
                foreach (KeyValuePair<string, string> _Argument in inArguments)
                {
                    _Url.Append(_Separator).Append(Uri.EscapeDataString(_Argument.Key)).Append('=').Append(Uri.EscapeDataString(_Argument.Value ?? string.Empty));
                    _Separator = '&';
                }
            }
            using (HttpRequestMessage = new HttpRequestMessage(inMethod, _Url.ToString()))
            {
                if (inJsonBase != null)
                {
                    HttpRequestMessage.Content = new StringContent(inJsonBase.GetJsonString(), Encoding.UTF8, "application/json");
                }
                // Runs after Content is set, so an override can also read the body.
                AddHttpHeader();
                // Blocks on SendAsync. A timeout or network failure throws, but any HTTP status,
                // errors included, comes back as a BRGResultInfo.
                using (HttpResponseMessage _Response = m_HttpClient.SendAsync(HttpRequestMessage).GetAwaiter().GetResult())
                {
                    string _Content = _Response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    return new BRGResultInfo(_Response.StatusCode, _Content, HttpRequestMessage.RequestUri, inMethod);
                }
            }
        }

        public void Dispose()
        {
            m_HttpClient.Dispose();
        }
    }
}
