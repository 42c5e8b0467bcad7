/*
 * Describes the player comments report, which loads BLPlayerComment rows by GET_PLAYER_COMMENTS
 * behind a hidden IGUIDArray filter. Edit and delete actions are offered here, with edit as the
 * default. Adding a comment is an explorer-wide action in PlayerExplorerDescriptor's action tree,
 * not one of this report's actions. FullReloadByChangedObjects is not overridden.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Additional.Comments;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class PlayerCommentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Comments"; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYER_COMMENTS; }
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
            get { return typeof(BLPlayerComment); }
        }
        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Player comments (Player Explorer)" });
            }
        }
        /// <summary>
        /// Each read returns a fresh two-item array with new action objects. Edit comes first,
        /// ahead of delete.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[] { new EditCommentAction(), new DeleteCommentAction() };
            }
        }
        /// <summary>
        /// Matches the first entry of ActionTree.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(EditCommentAction); }
        }
    }
}
