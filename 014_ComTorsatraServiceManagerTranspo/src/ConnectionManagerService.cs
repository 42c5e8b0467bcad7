/*
 * Binds the JsonRpcService base to IConnectionManagerService, passing the caller's URL and the
 * fixed string "connect".
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class ConnectionManagerService : JsonRpcService<IConnectionManagerService>
    {
        public ConnectionManagerService(string url)
            : base(url, "connect")
        {
        }
    }
}
