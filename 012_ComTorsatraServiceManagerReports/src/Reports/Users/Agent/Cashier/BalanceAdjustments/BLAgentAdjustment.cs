/*
 * A balance adjustment row that shows the caption "Agent Adjustment" instead of "Balance
 * Adjustment". All data and the agent link come from BLAgentBalanceAdjustment.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
    [ClassVersion("1.5")]
    internal class BLAgentAdjustment : BLAgentBalanceAdjustment
    {
        protected BLAgentAdjustment(TAgentAdjustment adjustment, IServer server) : base(adjustment, server)
        {
        }

        protected BLAgentAdjustment()
        {
        }

        public override string GetCaption()
        {
            return "Agent Adjustment";
        }

        /// <summary>
        /// This override does not call base, so any change to the parent's property list must be
        /// repeated here to keep the columns the same.
        /// </summary>
        public override string[] GetOrderProperties()
        {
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
