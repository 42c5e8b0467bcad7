/*
 * Two menu actions reset cash (token) balances. Both open ResetPlayerTokensBalanceActionLogic. The
 * single-selection action takes the player and server from one player summary row. The
 * multi-selection action collects the players from every selected row and uses the server supplied
 * by the framework. The two actions use separate permission strings for Player Explorer and Server
 * Explorer, so access can differ between the two views. Both are enabled only when the selected
 * players are enabled.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    class ResetTokensAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return Resources.RESET_CASH_BALANCE;
        }

        protected override string Permission
        {
            get { return "Reset cash balance (Player Explorer)"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the selection is a player summary row; any other type throws
            // InvalidCastException.
            var playerInfo = (BLPlayerSummaryInfo)selectedObject;
            return UserHelper.IsPlayerEnabled(playerInfo);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var playerInfo = (BLPlayerSummaryInfo)selectedObject;
            new ResetPlayerTokensBalanceActionLogic(playerInfo.Player, playerInfo.Server).Call();
        }
    }

    class ResetTokensMultiAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return Resources.RESET_CASH_BALANCE;
        }

        protected override string Permission
        {
            get { return "Reset cash balance (Server Explorer)"; }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // A single disabled player disables the multi action. An empty selection passes,
            // because All() returns true on an empty sequence.
            return selectedObjects.Cast<BLPlayerSummaryInfo>().All(playerInfo=>UserHelper.IsPlayerEnabled(playerInfo));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // ToList materializes the players into the IReadOnlyList the action logic constructor
            // expects.
            var users = selectedObjects.Cast<BLPlayerSummaryInfo>()
                                                      .Select(playerInfo => playerInfo.Player)
                                                      .ToList();

            new ResetPlayerTokensBalanceActionLogic(users, server).Call();
        }
    }
}
