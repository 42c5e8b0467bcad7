/*
 * Toggles a wallet's visibility in the player's wallet summary. The action is disabled when the
 * report's root player is not enabled. It is also disabled for the preferred wallet and for play
 * money wallet types. Execution goes through the controller overload, which passes the first
 * selected wallet and the current report context to SetUserWalletVisibilityActionLogic. The plain
 * Execute overload throws NotSupportedException.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary
{
    class SetPlayerWalletVisibilityAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Show/Hide";
        }

        protected override string Permission
        {
            get { return "Show/hide player's wallet (Player Explorer)"; }
        }

        public override ActionState CheckActionState(ActionArgs args)
        {
            // The player check uses the report's root object, because the selected rows are
            // wallets rather than players.
            var playerInfo = (BLPlayerSummaryInfo)args.Controller.GetRootObject();
            if(!UserHelper.IsPlayerEnabled(playerInfo))
            {
                return ActionState.Disabled;
            }

            return base.CheckActionState(args);
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            var playerWallet = (BLPlayerWallet) selectedObject;
            // A preferred wallet is rejected before the wallet type lookup, so the session cache
            // is consulted only for wallets that are not preferred.
            if (playerWallet.Preferred)
            {
                return false;
            }

            var type = SessionDataCache.Instance[selectedObject.Server].GetWalletType(playerWallet.WalletType);
            return !type.WalletAttribute.HasFlag(WalletAttribute.PlayMoney);
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The wallet is taken from controller.FirstSelectedObject rather than from the
            // selectedObject parameter.
            var logic = new SetUserWalletVisibilityActionLogic((BLPlayerWallet)controller.FirstSelectedObject, controller.CurrentReportContext);
            logic.Call();            
        }

        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }
    }
}
