/*
 * Adds a single-selection action for the strategy explorer, guarded by its own permission, that
 * opens the simulator strategy form in edit mode for the selected strategy.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator {
    class EditSimulatorStrategyForStategyAction : SingleSelectionAction {
        public override string GetCaption() {
            return "Edit simulator strategy";
        }
        protected override String Permission {
            get { return "Edit simulator strategy (Strategy Explorer)"; }
        }
        /// <summary>
        /// Disabled for Goldjackpot strategies, matching the server explorer action; the cast
        /// assumes a BLUniSimulatorStrategy is selected.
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
