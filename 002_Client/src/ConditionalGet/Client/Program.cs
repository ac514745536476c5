/*
 * Sends two GET requests for product 1 to the base address given as the first argument, or to a
 * default. The second request carries the ETag from the first response as If-None-Match, so the
 * server can tell whether the product changed. Each response's status, body and tag are printed.
 */
using System;
using Microsoft.Http;
using Microsoft.Http.Headers;

namespace Client
{
    class Program
    {
        static void Main(string[] args)
        {
            Uri baseAddress = new Uri(args.Length > 0 ? args[0] : "http://ipv4.fiddler:1000/Adventures/");
            using (HttpClient client = new HttpClient(baseAddress))
            {
                EntityTag ETag = null;

                Process(client, "1", ref ETag);  // Ürün 1'in niteliğini al
                // Repeats the request, now carrying the tag stored by the first call.
                Process(client, "1", ref ETag);
            }
        }
	
        private static void Process(HttpClient client, string ProductId, ref EntityTag ETag)
        {
            Console.WriteLine("***{0} için Talep***\n", ProductId);

            using (HttpRequestMessage Request = new HttpRequestMessage("GET", "Products/" + ProductId))
            {
                // On the first call no tag exists yet, so the request goes out unconditional.
                if (ETag != null)
                    Request.Headers.IfNoneMatch.Add(ETag);

                using (HttpResponseMessage Response = client.Send(Request))
                {
                    // The stored tag is replaced by this response's tag through the ref parameter.
                    ETag = Response.Headers.ETag;

                    Console.WriteLine("StatusCode : {0}\n",
                        Response.StatusCode);
                    Console.WriteLine("Content : {0}\n",
                        Response.Content.ReadAsString());
                    Console.WriteLine("ETag Değeri : {0}\n",
                        ETag.Tag);
                }
            }
            Console.WriteLine("*******");
        }
    }
}
