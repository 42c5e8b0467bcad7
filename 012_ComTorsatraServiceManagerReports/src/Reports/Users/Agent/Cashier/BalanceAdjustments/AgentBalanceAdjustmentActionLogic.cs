/*
 * Opens the cash adjustment flow for one agent. CreateViewModel supplies the shared adjustment
 * logic with an AgentCashAdjustmentViewModel, wired to an AgentCashAdjustmentService built from
 * the stored agent and the base server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    internal class AgentBalanceAdjustmentActionLogic : BaseAdjustmentActionLogic
    {
        private readonly BLAgentInfo agent;

        /// <summary>
        /// The agent is kept only to build the service when the view model is requested.
        /// </summary>
        public AgentBalanceAdjustmentActionLogic(BLAgentInfo agent, IServer server) : base(server)
        {
            this.agent = agent;
        }

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            return new AgentCashAdjustmentViewModel(new AgentCashAdjustmentService(agent, server));
        }
    }
}
