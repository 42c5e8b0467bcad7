/*
 * Marks a selected wallet in the player's wallet summary as preferred. The action is disabled when
 * the player who owns the report is not enabled. It is also disabled when the wallet is already
 * preferred or when its wallet type is play money. The work is done in the Execute overload that
 * receives the controller. That overload passes the controller's first selected wallet and the
 * current report context to MakeUserWalletPreferredActionLogic. The single-argument Execute
 * overload throws NotSupportedException.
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
    class MakePlayerWalletPreferredAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Make preferred";
        }

        protected override string Permission
        {
            get { return "Make wallet preferred (Player Explorer)"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }

        public override ActionState CheckActionState(ActionArgs args)
        {
            // The player check uses the report's root object, not the selected row, because the
            // rows are wallets rather than players.
            var playerInfo = (BLPlayerSummaryInfo)args.Controller.GetRootObject();
            if (!UserHelper.IsPlayerEnabled(playerInfo))
            {
                return ActionState.Disabled;
            }

            return base.CheckActionState(args);
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            var playerWallet = (BLPlayerWallet)selectedObject;
            // The wallet type is looked up in the session cache for the wallet's server so its
            // attribute flags can be read.
            var type = SessionDataCache.Instance[selectedObject.Server].GetWalletType(playerWallet.WalletType);
            return !playerWallet.Preferred && !type.WalletAttribute.HasFlag(WalletAttribute.PlayMoney);
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The wallet is read from controller.FirstSelectedObject rather than from the
            // selectedObject parameter.
            var logic = new MakeUserWalletPreferredActionLogic((BLPlayerWallet)controller.FirstSelectedObject, controller.CurrentReportContext);
            logic.Call();                        
        }       
    }
}
