/*
 * At application start, maps the "Adventures" URL prefix to ProductService through a WCF web
 * service host so its operations answer plain HTTP requests.
 */
namespace Lesson2
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.ServiceModel.Web;
    using System.Web;
    using System.Web.Routing;

    public class Global : System.Web.HttpApplication
    {
        private void Application_Start(object sender, EventArgs e)
        {
            // Code that runs on application startup
            RegisterRoutes();
        }

        void RegisterRoutes()
        {
            // A request such as Adventures/Products/2 reaches GetProduct by joining this prefix
            // with its UriTemplate.
            RouteTable.Routes.Add(
                new ServiceRoute(
                    "Adventures",
                    new WebServiceHostFactory(),
                    typeof(ProductService)));
        }
    }
}
