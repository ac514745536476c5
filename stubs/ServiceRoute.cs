// Stand-in for System.ServiceModel.Activation.ServiceRoute, which Mono lacks: a route for the prefix
// that keeps the factory and the service type, and opens the service at a base address plus the prefix.
namespace System.ServiceModel.Activation
{
    using System;
    using System.Reflection;
    using System.Web.Routing;

    public class ServiceRoute : Route
    {
        ServiceHostFactoryBase serviceHostFactory;
        Type serviceType;

        public ServiceRoute(string routePrefix, ServiceHostFactoryBase serviceHostFactory, Type serviceType)
            : base(routePrefix, null)
        {
            this.serviceHostFactory = serviceHostFactory;
            this.serviceType = serviceType;
        }

        // Mono implements only the factory's protected CreateServiceHost(Type, Uri[]).
        public void Open(Uri baseAddress)
        {
            MethodInfo create = serviceHostFactory.GetType().GetMethod("CreateServiceHost", BindingFlags.Instance | BindingFlags.NonPublic);
            var uris = new[] { new Uri(baseAddress, Url + "/") };
            ((ServiceHost)create.Invoke(serviceHostFactory, new object[] { serviceType, uris })).Open();
        }
    }
}
