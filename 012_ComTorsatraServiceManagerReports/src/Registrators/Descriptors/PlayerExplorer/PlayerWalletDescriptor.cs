/*
 * Describes the report titled "Summary", which lists BLPlayerWallet rows from
 * GET_PLAYER_EXPLORER_SUMMARY_REPORT behind a hidden IGUIDArray filter and requests a full reload
 * on changed objects. Its actions make a wallet preferred or set wallet visibility. The default
 * action is OpenObjectAction rather than either of those.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerWalletDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Summary"; }
        }
        /// <summary>
        /// Returns true, placing this report among those that reload fully when objects change.
        /// </summary>
        public override Boolean FullReloadByChangedObjects
        {
            get { return true; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYER_EXPLORER_SUMMARY_REPORT; }
        }
        public override Boolean VisibleFilter
        {
            get
            {
                return false;
            }
        }
        public override Type TargetObjectType
        {
            get { return typeof(BLPlayerWallet); }
        }
        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Player summary (Player Explorer)" });
            }
        }
        /// <summary>
        /// OpenObjectAction is not in ActionTree. Of the descriptors shown, this is the only one
        /// whose default action is absent from its own action list.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(OpenObjectAction); }
        }
        /// <summary>
        /// Three entries: make preferred, a separator, then set visibility. The array is rebuilt on
        /// each read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new MakePlayerWalletPreferredAction(), new ActionSeparator(), new SetPlayerWalletVisibilityAction() };
            }
        }
    }
}
