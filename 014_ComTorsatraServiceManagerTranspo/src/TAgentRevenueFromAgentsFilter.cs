/*
 * Id-list filter that adds a single referred-agent login string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentRevenueFromAgentsFilter : TIdListFilter
    {
        public string referredAgentLogin;
    }
}
