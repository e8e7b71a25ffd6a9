/*
 * Holds one HTTP reply as values set once by the constructor: the status code, the body text, and
 * the URI and method of the request it answers.
 */
using System;
using System.Net;
using System.Net.Http;

namespace lorrevia.com.Bridge.Rest
{
    /// <summary>
    /// One reply: its status, its body and the request it answers.
    /// </summary>
    public class BRGResultInfo
    {
        /// <summary>
        /// The status is kept as given; nothing here decides success or failure, so callers check
        /// it themselves.
        /// </summary>
        public HttpStatusCode HttpStatus { get; private set; }
        public string Content { get; private set; }
        public Uri RequestUri { get; private set; }
        public HttpMethod RequestMethod { get; private set; }

        public BRGResultInfo(HttpStatusCode inHttpStatus, string inContent, Uri inRequestUri, HttpMethod inRequestMethod)
        {
            HttpStatus = inHttpStatus;
            Content = inContent;
            RequestUri = inRequestUri;
            RequestMethod = inRequestMethod;
        }
    }
}
