/*
 * Approves the cashout request selected in a list. GetPermissions declares both approve
 * permissions. CheckState enables the action only while the request is in the Opened status
 * defined by the server constants, and only if the session holds the approve permission for the
 * request's user type. Execute uses the same user-type test to hand the request to the player or
 * the agent approval logic. Both methods throw for any other user type, so a new user type needs a
 * branch in both.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class CashoutApproveAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cashout approve";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo
            (
                new[]
                {
                    "Approve player cashout (Server Explorer)",
                    "Approve agent cashout (Server Explorer)"
                }
            );
        }

        /// <summary>
        /// Virtual so a subclass can pass a different permission name. The logic classes check this
        /// name to decide whether payment means may be opened from the dialog.
        /// </summary>
        protected virtual string ViewPaymentMeansPermission => "View payment means (Server Explorer)";

        /// <summary>
        /// Status is checked before permissions. A request that is no longer Opened, for example
        /// one already approved, stays disabled even for a user who holds both permissions.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes every row this action sees is a BLPlayerCashoutRequest; any other
            // type throws InvalidCastException.
            BLPlayerCashoutRequest request = (BLPlayerCashoutRequest)selectedObject;

            BLConstants constants = GetConstants(request.Server);
            BLBaseGUID openedStatus = constants.CashoutStatus.Opened;
            if (!request.Status.Selected.Equals(openedStatus))
            {
                return false;
            }

            BLUserTypes userTypes = constants.UserTypes;
            BLBaseGUID userType = request.User.UserType;
            IServer server = request.Server;
            if (userType.Equals(userTypes.Player))
            {
                return PermissionsUtils.Check("Approve player cashout (Server Explorer)", server);
            }
            if (userType.Equals(userTypes.Agent))
            {
                return PermissionsUtils.Check("Approve agent cashout (Server Explorer)", server);
            }
            // An unknown user type throws rather than returning false, so a bad row surfaces as an
            // error and not as a greyed-out action.
            throw new LogicException("Unsupported user type: " + request.User.UserType);
        }

        private static BLConstants GetConstants(IServer server)
        {
            // Constants are read from the per-server session cache, so status and user-type ids
            // belong to the request's own server.
            return SessionDataCache.Instance[server].Constants;
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLPlayerCashoutRequest request = (BLPlayerCashoutRequest)selectedObject;

            BLUserTypes userTypes = GetConstants(request.Server).UserTypes;
            BLBaseGUID userType = request.User.UserType;
            IServer server = request.Server;
            if (userType.Equals(userTypes.Player))
            {
                // The request is wrapped in the type each logic class needs:
                // BLNewPlayerCashoutRequest for players, BLNewAgentCashoutRequest for agents. Both
                // receive the same payment-means permission name.
                new CashoutApproveActionLogic(new BLNewPlayerCashoutRequest(request), ViewPaymentMeansPermission, server).Call();
                return;
            }
            if (userType.Equals(userTypes.Agent))
            {
                new AgentCashoutApproveActionLogic(new BLNewAgentCashoutRequest(request), ViewPaymentMeansPermission, server).Call();
                return;
            }
            throw new LogicException("Unsupported user type: " + request.User.UserType);
        }
    }
}
