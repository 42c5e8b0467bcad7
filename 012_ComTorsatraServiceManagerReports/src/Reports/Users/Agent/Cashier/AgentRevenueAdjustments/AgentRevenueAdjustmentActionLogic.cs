/*
 * Supplies the adjustment workflow for one agent. It keeps the agent and its net revenue, and when
 * the BaseAdjustmentActionLogic base asks for a view model, it builds a RevenueAdjustmentViewModel
 * over an AgentRevenueAdjustmentService for that agent.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    using Com.Torsatra.ServiceManager.Reports.Registrators;
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
    using CommManagers;
    using Reports.Users.Common;
    using Reports.Users.Common.Ajustments;
    using Reports.Users.Common.RevenueAjustments;

    internal class AgentRevenueAdjustmentActionLogic : BaseAdjustmentActionLogic
    {
        private readonly BLAgentInfo agentInfo;
        private readonly Money netRevenue;

        public AgentRevenueAdjustmentActionLogic(BLAgentInfo agentInfo, Money netRevenue, IServer server)
            : base(server)
        {
            this.agentInfo = agentInfo;
            this.netRevenue = netRevenue;
        }

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            // Each call builds a new service and a new view model. The server used here is the one
            // the base constructor was given.
            return new RevenueAdjustmentViewModel(new AgentRevenueAdjustmentService(agentInfo, netRevenue, server));
        }
    }
}
