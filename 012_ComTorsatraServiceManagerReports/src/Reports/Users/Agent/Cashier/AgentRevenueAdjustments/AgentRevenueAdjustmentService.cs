/*
 * Binds the base revenue adjustment service to one agent and sends the save through an
 * AgentCashierRepository that it creates once per service.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using CommManagers;
    using Reports.Users.Agent.Cashier.Common;
    using Reports.Users.Common;
    using Reports.Users.Common.RevenueAjustments;
    using System.Threading.Tasks;

    internal class AgentRevenueAdjustmentService : BaseRevenueAdjustmentService
    {
        private readonly AgentCashierRepository agentCashierRepository;

        public AgentRevenueAdjustmentService(BLAgentInfo agent, Money netRevenue, IServer server)
            : base(agent.Login, agent.Guid, netRevenue, server)
        {
            agentCashierRepository = new AgentCashierRepository(server);
        }

        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
        {
            // Returns the repository task without awaiting it. userId is a base field, and amount
            // and comment are passed through unchanged.
            return agentCashierRepository.SetAgentRevenueAdjustment(userId, amount, comment);
        }
    }
}
