/*
 * Supplies the settings for the agent permission groups report: the loading method, the row type,
 * an empty filter type, the permission key and three actions on a group. Each property is
 * recomputed on every read, so PermissionsInfo and the action array are new objects on each call.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AgentControl
{
    public class AgentPermissionsGroupDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agent permission groups";

        public override MethodId LoadingMethodId => MethodIdCM.LIST_AGENT_PERMISSIONS_GROUP;

        /// <summary>
        /// Turned off, matching the BLEmptyFilter given as the filter type below.
        /// </summary>
        public override bool VisibleFilter => false;

        public override Type TargetObjectType => typeof(BLAgentPermissionsGroup);

        public override Type FilterReportType => typeof(BLEmptyFilter);

        /// <summary>
        /// The Title text is passed to PermissionsInfo, so renaming the title also changes the
        /// permission value.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(Title);

        /// <summary>
        /// A fixed-size array is returned, so it cannot be resized through IList.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
                                                                   {
                                                                       new EditAgentPermissionGroupAction(),
                                                                       new MakeDefaultAgentPermissionsGroupAction(),
                                                                       new DeleteAgentPermissionsGroupAction()
                                                                   };

        /// <summary>
        /// Matches the first entry of ActionTree, the edit action.
        /// </summary>
        public override Type DefaultActionType => typeof(EditAgentPermissionGroupAction);
    }
}
