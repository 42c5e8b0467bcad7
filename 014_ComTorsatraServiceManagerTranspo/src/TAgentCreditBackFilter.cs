/*
 * Credit-back filter narrowed further by agent ids and type ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentCreditBackFilter : TCreditBackFilter
    {
        public TGuid[] agentIds;
        public TGuid[] type;
    }
}
