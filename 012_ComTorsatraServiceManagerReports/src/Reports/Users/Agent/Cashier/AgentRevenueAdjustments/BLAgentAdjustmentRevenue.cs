/*
 * Presents a BLAgentAdjustment as a revenue adjustment row. It adds no data of its own, only a
 * caption and a column order over the inherited Face, Date, Initiator, Agent, Amount and Comment
 * properties.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [ClassVersion("1.5")]
    internal class BLAgentAdjustmentRevenue : BLAgentAdjustment
    {
        protected BLAgentAdjustmentRevenue(TAgentAdjustment adjustment, IServer server)
            : base(adjustment, server)
        {
        }

        protected BLAgentAdjustmentRevenue()
        {
        }

        public override string GetCaption()
        {
            return "Agent Revenue Adjustment";
        }

        public override string[] GetOrderProperties()
        {
            // The inherited columns are named through nameof, and the order of this list sets
            // their order.
            return new[]
                   {
                       nameof(Face),
                       nameof(Date),
                       nameof(Initiator),
                       nameof(Agent),
                       nameof(Amount),
                       nameof(Comment)
                   };
        }
    }
}
