/*
 * Report action that closes one selected tamper token after the user enters a comment. It is
 * enabled only for tokens whose status is the server's closing-error status.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    internal class CloseTampeTokenAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Close token";
        }

        protected override string Permission => "Close TamperToken";

        protected override bool CheckState(BLBase selectedObject)
        {
            BLTamperToken token = (BLTamperToken) selectedObject;
            ServerConstants.BLTamperTokenStatuses constants = SessionDataCache.Instance[token.Server].Constants.TamperTokenStatuses;
            // Compares the selected status with the closing-error constant cached for the token's
            // server session.
            return token.Status.Selected.Equals(constants.ClosingError);
        }

        protected override void Execute(BLBase selectedObject)
        {
            new CloseTampeTokenActionLogic((BLTamperToken) selectedObject).Call();
        }
    }

    internal class CloseTampeTokenActionLogic : BaseTamperTokenActionLogic
    {
        /// <summary>
        /// It uses no preloading and no report context, so no report reload follows the close.
        /// </summary>
        public CloseTampeTokenActionLogic(BLTamperToken tamperToken)
            : base(tamperToken, Resources.CLOSE_TOKEN, CommManagers.MethodIdCM.CLOSE_TAMPER_TOKEN)
        {
        }
    }
}
