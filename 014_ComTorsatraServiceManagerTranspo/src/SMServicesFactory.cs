/*
 * Wraps the proxy that WebServiceProxyFactory.CreateService builds for the given type and URL in a
 * new WebServiceController.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class SMServicesFactory
    {
        public static WebServiceController GetService(string url, ServiceType type)
        {
            return new WebServiceController(WebServiceProxyFactory.CreateService(type, url));
        }
    } // class
} // namespace
