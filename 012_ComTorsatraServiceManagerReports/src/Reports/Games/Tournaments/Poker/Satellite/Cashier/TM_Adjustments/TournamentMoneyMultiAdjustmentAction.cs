/*
 * Multi-selection action that starts a tournament money adjustment for several selected players at
 * once, under its own mass-adjustment permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
    class TournamentMoneyMultiAdjustmentAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "TM adjustment";
        }

        protected override string Permission
        {
            get
            {
                return "Make mass TM adjustment";
            }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The action is enabled only when every selected row is a player summary of a
            // registered player. Any other row type makes the cast throw, and All returns true for
            // an empty selection.
            return selectedObjects.Cast<BLPlayerSummaryInfo>().All(UserHelper.IsPlayerRegistered);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // The players are taken from each summary in selection order and passed as one list,
            // together with the server given by the caller.
            new TournamentMoneyAdjustmentActionLogic(selectedObjects.Cast<BLPlayerSummaryInfo>().Select(info => info.Player).ToList(), server).Call();
        }
    }
}
