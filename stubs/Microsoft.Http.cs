// Stand-in for Microsoft.Http, the client library of the WCF REST Starter Kit, which no registry
// serves: only the members that Client.Program calls, handing the work on to System.Net.Http.
namespace Microsoft.Http
{
    using System;
    using Microsoft.Http.Headers;

    public class HttpClient : System.Net.Http.HttpClient
    {
        public HttpClient(Uri baseAddress)
        {
            BaseAddress = baseAddress;
        }

        public HttpResponseMessage Send(HttpRequestMessage request)
        {
            System.Net.Http.HttpResponseMessage response = SendAsync(request).Result;
            var tag = response.Headers.ETag;
            // Only the status code, content and ETag reach the returned message; every other
            // response header is dropped, unlike Microsoft.Http, whose response exposes all
            // received headers.
            return new HttpResponseMessage { StatusCode = response.StatusCode, Content = response.Content,
                Headers = { ETag = tag == null ? null : new EntityTag(tag.Tag) } };
        }
    }

    public class HttpRequestMessage : System.Net.Http.HttpRequestMessage
    {
        public HttpRequestMessage(string method, string uri)
            : base(new System.Net.Http.HttpMethod(method), uri)
        {
        }
    }

    public class HttpResponseMessage : System.Net.Http.HttpResponseMessage
    {
        public new ResponseHeaders Headers = new ResponseHeaders();
    }

    public static class HttpContentExtensions
    {
        public static string ReadAsString(this System.Net.Http.HttpContent content)
        {
            return content.ReadAsStringAsync().Result;
        }
    }
}

namespace Microsoft.Http.Headers
{
    public class EntityTag : System.Net.Http.Headers.EntityTagHeaderValue
    {
        public EntityTag(string tag)
            : base(tag)
        {
        }
    }

    public class ResponseHeaders
    {
        public EntityTag ETag { get; set; }
    }
}
