/*
 * Adds a single-selection "Cashout reversal" action for player and agent cashout requests.
 * CheckState enables it only for a request whose status equals the server's Opened cashout status
 * and whose user type has the matching permission. Execute asks for confirmation, then sends an
 * asynchronous reversal call chosen by user type, wrapping the cashout in a player or agent
 * request object. Both methods read the user-type constants from the session cache of the
 * cashout's own server. Both methods throw LogicException for any user type other than Player or
 * Agent.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class CashoutReversalAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cashout reversal";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Reverse player cashout (Server Explorer)", "Reverse agent cashout (Server Explorer)");
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The selected object is cast directly, so any object that is not a
            // BLPlayerCashoutRequest throws InvalidCastException.
            var cashout = (BLPlayerCashoutRequest)selectedObject;
            var constants = GetConstants(cashout.Server);

            // Only requests still in the Opened status can be reversed. Every other status
            // disables the action before any permission is checked.
            if (!cashout.Status.Selected.Equals(constants.CashoutStatus.Opened))
                return false;

            var userTypes = constants.UserTypes;
            var userType = cashout.User.UserType;
            var server = cashout.Server;

            // These permission names must match the strings returned by GetPermissions, otherwise
            // the check and the declared permissions drift apart.
            if (userType.Equals(userTypes.Player))
                return PermissionsUtils.Check("Reverse player cashout (Server Explorer)", server);

            if (userType.Equals(userTypes.Agent))
                return PermissionsUtils.Check("Reverse agent cashout (Server Explorer)", server);

            // An unknown user type throws instead of returning false, so the state check itself
            // can fail.
            throw new LogicException("Unsupported user type: " + cashout.User.UserType);
        }

        /// <summary>
        /// The constants are looked up per server, so the status and user-type values always come
        /// from the server that owns the cashout.
        /// </summary>
        private static BLConstants GetConstants(IServer server)
        {
            return SessionDataCache.Instance[server].Constants;
        }

        /// <summary>
        /// Execute does not repeat the status or permission checks. It relies on CheckState having
        /// enabled the action.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var cashout = (BLPlayerCashoutRequest)selectedObject;

            var userTypes = GetConstants(cashout.Server).UserTypes;
            var userType = cashout.User.UserType;
            var server = cashout.Server;

            if (userType.Equals(userTypes.Player))
            {
                // The reversal call is sent only when the user answers Yes. Any other answer ends
                // the method without a call.
                if (MessageHelper.ShowQuestionMessage(Resources.Q_REVERSAL_CASHOUT) == DialogResult.Yes)
                    SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CASHOUT_REQUEST_REVERSAL, server, new BLNewPlayerCashoutRequest(cashout));
            }
            else if (userType.Equals(userTypes.Agent))
            {
                if (MessageHelper.ShowQuestionMessage(Resources.Q_REVERSAL_AGENT_CASHOUT) == DialogResult.Yes)
                    SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_AGENT_CASHOUT_REQUEST_REVERSAL, server, new BLNewAgentCashoutRequest(cashout));
            }
            else throw new LogicException("Unsupported user type: " + cashout.User.UserType);
        }
    }
}
