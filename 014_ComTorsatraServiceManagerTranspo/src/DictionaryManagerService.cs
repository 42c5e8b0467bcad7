/*
 * A JSON-RPC client for IInfoService, at the "info" endpoint.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class DictionaryManagerService: JsonRpcService<IInfoService>
    {
        public DictionaryManagerService(string url) 
            : base(url, "info") {}
    }
}
