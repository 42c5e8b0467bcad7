/*
 * Specialises the agent revenue payment row by adding a Revenue summary link column. It also
 * replaces the column order, dropping the Network face column and ending with the new link.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [ClassVersion("1.9")]
    internal class BLAgentPaymentForAgent : BLAgentPayment
    {
        protected BLAgentPaymentForAgent(TAgentRevenuePayment obj, IServer server)
            : base(obj, server)
        { }

        protected BLAgentPaymentForAgent()
        { }

        [CommonCategory]
        [DisplayText("Revenue summary")]
        [ShowLinkButton("REVENUE_SUMMARY_LINK")]
        public string RevenueSummary => "RevenueSummary";

        public override string[] GetOrderProperties()
        {
            // This list matches the base order up to Comment, then leaves out Network and adds
            // RevenueSummary in its place.
            return new[]
                       {
                           nameof(AgentLogin),
                           nameof(Date),
                           nameof(ReferredPlayers),
                           nameof(ReferredAgents),
                           nameof(RevenueFromPlayersDeposits),
                           nameof(RevenuePlayers),
                           nameof(RevenueAgents),
                           nameof(TotalRevenue),
                           nameof(Comment),
                           nameof(RevenueSummary),
                       };
        }
    }
}
