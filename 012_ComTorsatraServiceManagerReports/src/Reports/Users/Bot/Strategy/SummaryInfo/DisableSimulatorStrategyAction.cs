/*
 * Menu action that disables a simulator strategy from Server Explorer, passing false to the shared
 * enable/disable base.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    class DisableSimulatorStrategyAction : EnableDisableSimulatorStrategyAction
    {
        public DisableSimulatorStrategyAction()
            : base(false)
        {
        }

        /// <summary>
        /// Permission name under which this action is granted.
        /// </summary>
        protected override string Permission => "Disable simulator strategy (Server Explorer)";

        public override string GetCaption()
        {
            return "Disable simulator strategy";
        }
    }
}
