/*
 * Describes the "Player limits" report, which lists BLGameRestriction rows loaded by
 * GET_GAME_RESTRICTIONS. The filter is typed as IGUIDArray and is hidden. The only action,
 * EditGameRestrictionsAction, also serves as the default action. Changed objects trigger a full
 * reload.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class GameRestrictionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Player limits"; }
        }
        /// <summary>
        /// Returns false. Every descriptor here that filters by IGUIDArray also returns false,
        /// while the descriptors with dedicated filter classes leave this property unset.
        /// </summary>
        public override Boolean VisibleFilter
        {
            get
            {
                return false;
            }
        }
        public override Boolean FullReloadByChangedObjects
        {
            get { return true; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_GAME_RESTRICTIONS; }
        }
        public override Type TargetObjectType
        {
            get { return typeof(BLGameRestriction); }
        }
        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Player limits (Player Explorer)" });
            }
        }
        /// <summary>
        /// A new single-item array and a new action object are built on each read. The same type is
        /// returned by DefaultActionType.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new EditGameRestrictionsAction() };
            }
        }
        public override Type DefaultActionType
        {
            get { return typeof(EditGameRestrictionsAction); }
        }
    }
}
