/*
 * Single-selection action on a player summary that opens the tournament money adjustment flow for
 * that one player. It is enabled only while the player is registered.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
    class AdjustTournamentMoneyAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "TM adjustment";
        }

        protected override string Permission
        {
            get
            {
                return "Make TM adjustment (Player Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the report supplies a player summary, and any other selected object
            // makes the cast throw.
            return UserHelper.IsPlayerRegistered((BLPlayerSummaryInfo)selectedObject);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var player = (BLPlayerSummaryInfo)selectedObject;
            // The logic receives the player and server carried by the summary and is started with
            // Call.
            new TournamentMoneyAdjustmentActionLogic(player.Player, player.Server).Call();
        }
    }
}
