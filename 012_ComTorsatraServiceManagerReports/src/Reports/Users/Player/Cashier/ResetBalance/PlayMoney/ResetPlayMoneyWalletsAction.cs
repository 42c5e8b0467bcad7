/*
 * Two menu actions reset play money balances. Both open the same
 * ResetPlayerPlayMoneyBalanceActionLogic flow. The single-selection action works on one player
 * summary row and uses that player's own server. The multi-selection action gathers the players
 * from every selected row and uses the server the framework passes in. Each action checks its own
 * permission string, one for Player Explorer and one for Server Explorer, so access can be granted
 * separately for each. Both actions are enabled only when the selected players are enabled.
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

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    class ResetPlayMoneyWalletsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return Resources.RESET_PLAY_MONEY_BALANCE;
        }

        protected override string Permission
        {
            get { return "Reset play money balance (Player Explorer)"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the action is attached only to player summary rows; any other
            // selected type throws InvalidCastException.
            var playerInfo = (BLPlayerSummaryInfo)selectedObject;
            return UserHelper.IsPlayerEnabled(playerInfo);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var playerInfo = (BLPlayerSummaryInfo)selectedObject;
            new ResetPlayerPlayMoneyBalanceActionLogic(playerInfo.Player, playerInfo.Server).Call();
        }
    }

    class ResetPlayMoneyWalletsMultiAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return Resources.RESET_PLAY_MONEY_BALANCE;
        }

        protected override string Permission
        {
            get { return "Reset play money balance (Server Explorer)"; }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // All() requires every selected player to be enabled, so one disabled player disables
            // the whole action. On an empty selection All() returns true.
            return selectedObjects.Cast<BLPlayerSummaryInfo>().All(playerInfo => UserHelper.IsPlayerEnabled(playerInfo));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // The list is materialized so it can be passed as the IReadOnlyList the action logic
            // constructor expects.
            var users = selectedObjects.Cast<BLPlayerSummaryInfo>()
                                                      .Select(playerInfo => playerInfo.Player)
                                                      .ToList();

            new ResetPlayerPlayMoneyBalanceActionLogic(users, server).Call();
        }
    }
}
