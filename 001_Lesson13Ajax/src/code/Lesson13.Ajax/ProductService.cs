/*
 * Serves products from a fixed in-memory list over HTTP GET, returning one by id and sending its
 * Version Guid as an ETag so clients can revalidate cached copies.
 */
namespace Lesson2
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.ServiceModel.Web;

    /// <summary>
    /// PerCall builds a new instance for each request, so the static list is the only state
    /// requests share.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall),
    AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract]
    public class ProductService
    {
        /// <summary>
        /// Each Version is a new Guid when the type initializes, so ETags change after an
        /// application restart.
        /// </summary>
        static List<Product> products = new List<Product>
        {
            new Product
            {
                ProductId = "1",
                Name = "Zedojen 250 Gb HDD",
                Version = Guid.NewGuid()
            },
                                   new Product
            {
                ProductId = "2",
                Name = "Zedojen 750 Gb HDD",
                Version = Guid.NewGuid()
            },
                                   new Product
            {
                ProductId = "3",
                Name = "Leveno Laptop XK 5301",
                Version = Guid.NewGuid()
            },
        };

        [OperationContract]
        [WebGet(UriTemplate = "Products/{productId}")]
        public Product GetProduct(string productId)
        {
            // An unknown id yields null, which skips the ETag handling below.
            Product result = products.Where(p => p.ProductId == productId).FirstOrDefault();

            if (result != null)
            {
                // When the client's If-None-Match matches this Guid, this throws a 304 Not
                // Modified fault before the body is sent.
                WebOperationContext.Current.IncomingRequest.CheckConditionalRetrieve(result.Version);
                WebOperationContext.Current.OutgoingResponse.SetETag(result.Version);
            }

            return result;
        }
    }
}
