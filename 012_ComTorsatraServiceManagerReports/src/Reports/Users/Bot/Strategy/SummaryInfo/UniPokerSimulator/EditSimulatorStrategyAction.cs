/*
 * Adds a single-selection action for the server explorer that opens the simulator strategy form in
 * edit mode for the selected strategy.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator {
    class EditSimulatorStrategyAction : SingleSelectionAction {
        public override string GetCaption() {
            return "Edit simulator strategy";
        }
        protected override String Permission {
            get { return "Edit simulator strategy (Server Explorer)"; }
        }
        /// <summary>
        /// Enabled only when the strategy type is not Goldjackpot. The cast assumes the selection
        /// is a BLUniSimulatorStrategy.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject) {
            BLUniSimulatorStrategy botStrategy = (BLUniSimulatorStrategy)selectedObject;
            return !(SessionDataCache.Instance[botStrategy.Server].Constants.BotStrategyTypes.Goldjackpot.Equals(botStrategy.StrategyType.Selected));
        }
        protected override void Execute(BLBase selectedObject) {
            new EditSimulatorStrategyActionLogic((BLUniSimulatorStrategy)selectedObject, GetCaption()).Call();
        }
    }
}
