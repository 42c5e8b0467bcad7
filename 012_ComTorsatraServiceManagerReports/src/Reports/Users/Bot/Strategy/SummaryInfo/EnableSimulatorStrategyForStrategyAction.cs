/*
 * Strategy Explorer variant of the enable action, passing true to its enable/disable base.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    class EnableSimulatorStrategyForStrategyAction : EnableDisableSimulatorStrategyForStrategyAction
    {
        public EnableSimulatorStrategyForStrategyAction()
            : base(true)
        {
        }

        /// <summary>
        /// Permission name specific to the Strategy Explorer entry.
        /// </summary>
        protected override string Permission => "Enable simulator strategy (Strategy Explorer)";

        public override string GetCaption()
        {
            return "Enable simulator strategy";
        }
    }
}
