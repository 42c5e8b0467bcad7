/*
 * Builds requests for an agent's campaigns, with the same method id, transport arguments and
 * result type BLAgentCampaign. One method only describes the call, so the caller can set its
 * completion handler and run it in a batch. The other starts the call at once and returns a task.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common
{
    internal class AgentCampaignRepository : BaseRepository
    {
        public AgentCampaignRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Nothing is sent here; AgentReferringAgentActionLogic sets OnComplete on the result and
        /// runs it through MethodsSerialCall.
        /// </summary>
        public MethodCallInfo GetAgentCampaigns(BLGetAgentCampaignsArgs args)
        {
            return new MethodCallInfo(MethodIdCM.GET_AGENT_CAMPAIGNS, new object[] {args.CreateTransport()},
                typeof(BLAgentCampaign));
        }

        public Task<AsyncCallEventArgs> GetCampaignsAsync(BLGetAgentCampaignsArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AGENT_CAMPAIGNS, server,
                new object[] { args.CreateTransport() }, typeof(BLAgentCampaign));
        }
    }
}
