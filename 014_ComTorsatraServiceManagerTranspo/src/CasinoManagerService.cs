/*
 * A JSON-RPC client for ICasinoManagerService, at the "manager" endpoint.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class CasinoManagerService: JsonRpcService<ICasinoManagerService>
    {
        public CasinoManagerService(string url) 
            : base(url, "manager") {}
    }
}
