/*
 * Describes the pending cashout report for one player. BLPlayerCashoutRequest rows come from
 * GET_PLAYER_CASHOUT_REQUEST and are filtered by BLPendingCashoutFilter, which stays visible
 * because VisibleFilter is not overridden. Approve is the default action. Reverse and
 * view-payment-means actions are also offered.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerCashoutRequestDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Pending cashout"; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYER_CASHOUT_REQUEST; }
        }
        public override Type TargetObjectType
        {
            get { return typeof(BLPlayerCashoutRequest); }
        }
        /// <summary>
        /// This is a dedicated filter class rather than IGUIDArray, matching the house revenue,
        /// referred players, counters and deposit limits descriptors.
        /// </summary>
        public override Type FilterReportType
        {
            get { return typeof(BLPendingCashoutFilter); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Pending player cashouts (Player Explorer)" });
            }
        }
        public override Type DefaultActionType
        {
            get { return typeof(ApprovePlayerCashoutAction); }
        }
        /// <summary>
        /// Four entries in order: approve, reverse, a separator, then viewing the player's payment
        /// means. New instances are built on each read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new ApprovePlayerCashoutAction(), new ReversePlayerCashoutAction(), new ActionSeparator(), new ViewPaymentMeansForPlayerAction() };
            }
        }
    }
}
