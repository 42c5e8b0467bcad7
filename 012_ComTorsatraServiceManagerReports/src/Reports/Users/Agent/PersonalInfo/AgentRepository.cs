/*
 * Wraps the server call that creates an agent. CreateAgent turns the new agent's personal data and
 * revenue settings into transport objects and sends them together as one asynchronous call, whose
 * result is typed as BLAgentSummaryInfo.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using System.Threading.Tasks;
using static Com.Torsatra.ServiceManager.CommManagers.SimplifiedServiceCall;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
	internal class AgentRepository : BaseRepository
	{
		public AgentRepository(IServer server) : base(server) { }

		public Task<AsyncCallEventArgs> CreateAgent(BLNewAgentPersonal agentPersonal, BLAgentRevenueSettingsEditable agentRevenueSettings)
		{
			// The two transports go as a positional array, so the call receives them in this
			// order: personal data first, then revenue settings.
			return AsyncCallTask(MethodIdCM.CREATE_AGENT, server, new object[] { agentPersonal.CreateTransport(), agentRevenueSettings.CreateTransport() }, typeof(BLAgentSummaryInfo));
		}
	}
}
