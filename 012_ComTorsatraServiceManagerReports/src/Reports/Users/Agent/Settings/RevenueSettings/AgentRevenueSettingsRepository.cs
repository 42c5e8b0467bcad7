/*
 * Wraps the server calls for agent revenue settings: fetching defaults, fetching one agent's
 * settings, and saving them. Each method names a call id, builds the argument array from transport
 * objects, and gives the business type the result is read into. The async methods start the call
 * on the server passed to the constructor, while GetAgentRevenueSettings only describes the call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class AgentRevenueSettingsRepository : BaseRepository
    {
        public AgentRevenueSettingsRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> GetAgentRevenueDefaultSettingsAsync()
        {
            // Sends no arguments; the result type is the same editable settings class used for an
            // agent's own settings.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AGENT_REVENUE_DEFAULT_SETTINGS, server,
                typeof(BLAgentRevenueSettingsEditable));
        }

        public Task<AsyncCallEventArgs> GetAgentRevenueSettingsAsync(BLGetAgentRevenueSettingsArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AGENT_REVENUE_SETTINGS, server,
                new object[] { args.CreateTransport() }, typeof(BLAgentRevenueSettingsEditable));
        }

        /// <summary>
        /// Builds the same call as GetAgentRevenueSettingsAsync without starting it or binding a
        /// server, for callers that run the call themselves.
        /// </summary>
        public MethodCallInfo GetAgentRevenueSettings(BLGetAgentRevenueSettingsArgs args)
        {
            return new MethodCallInfo(MethodIdCM.GET_AGENT_REVENUE_SETTINGS,
                new object[] { args.CreateTransport() }, typeof(BLAgentRevenueSettingsEditable));
        }

        public Task<AsyncCallEventArgs> SetAgentRevenueSettings(BLBaseGUID agentId,
            BLAgentRevenueSettingsEditable agentRevenueSettings)
        {
            // The argument order is fixed by the call: the settings transport, a false flag, then
            // the agent id wrapped in a GUID array. The result is typed as the report row class,
            // not the editable one.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_AGENT_REVENUE_SETTINGS, server, new object[]
            {
                agentRevenueSettings.CreateTransport(),
                false,
                TLConverter.PrepareGUIDArray(agentId)
            }, typeof(BLAgentRevenueSettings));
        }
    }
}
