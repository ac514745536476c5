// Plain stand-in for IIS, which is not here: starts the application as ASP.NET does and opens each
// ServiceRoute at the base address given as the argument, served by Mono's WebServiceHost.
namespace Host
{
    using System;
    using System.Reflection;
    using System.ServiceModel.Activation;
    using System.Threading;
    using System.Web.Routing;

    class Program
    {
        static void Main(string[] args)
        {
            typeof(Lesson2.Global).GetMethod("Application_Start", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new Lesson2.Global(), new object[] { null, EventArgs.Empty });
            Uri baseAddress = new Uri(args.Length > 0 ? args[0] : "http://localhost:1000/");
            foreach (ServiceRoute route in RouteTable.Routes)
                route.Open(baseAddress);
            Console.WriteLine("Listening at {0}", baseAddress);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
