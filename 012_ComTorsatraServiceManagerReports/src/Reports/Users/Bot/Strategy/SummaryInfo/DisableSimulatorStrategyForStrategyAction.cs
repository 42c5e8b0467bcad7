/*
 * Strategy Explorer variant of the disable action, passing false to its enable/disable base.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    class DisableSimulatorStrategyForStrategyAction : EnableDisableSimulatorStrategyForStrategyAction
    {
        public DisableSimulatorStrategyForStrategyAction()
            : base(false)
        {
        }

        /// <summary>
        /// Permission string, kept separate from the Server Explorer one so each can be granted on
        /// its own.
        /// </summary>
        protected override string Permission => "Disable simulator strategy (Strategy Explorer)";

        public override string GetCaption()
        {
            return "Disable simulator strategy";
        }
    }
}
