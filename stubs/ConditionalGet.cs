// Stand-in for IncomingWebRequestContext.CheckConditionalRetrieve(Guid) and
// OutgoingWebResponseContext.SetETag(Guid), which Mono's System.ServiceModel.Web lacks. Mono has
// no WebFaultException either, so a match sets the outgoing response to 304 with no body.
namespace System.ServiceModel.Web
{
    using System;
    using System.Net;

    public static class ConditionalGet
    {
        public static void CheckConditionalRetrieve(this IncomingWebRequestContext request, Guid entityTag)
        {
            string ifNoneMatch = request.Headers[HttpRequestHeader.IfNoneMatch] ?? "";
            if (ifNoneMatch == "*" || ifNoneMatch.Contains(Quote(entityTag)))
            {
                // A match returns here, unlike .NET, which throws WebFaultException.
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NotModified;
                WebOperationContext.Current.OutgoingResponse.SuppressEntityBody = true;
            }
        }

        public static void SetETag(this OutgoingWebResponseContext response, Guid entityTag)
        {
            response.ETag = Quote(entityTag);
        }

        static string Quote(Guid entityTag)
        {
            return "\"" + entityTag + "\"";
        }
    }
}
