/*
 * Menu action that enables a simulator strategy from Server Explorer, passing true to the shared
 * enable/disable base.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo
{
    class EnableSimulatorStrategyAction : EnableDisableSimulatorStrategyAction
    {
        public EnableSimulatorStrategyAction()
            : base(true)
        {
        }

        /// <summary>
        /// Permission name checked for this Server Explorer action.
        /// </summary>
        protected override string Permission => "Enable simulator strategy (Server Explorer)";

        public override string GetCaption()
        {
            return "Enable simulator strategy";
        }
    }
}
