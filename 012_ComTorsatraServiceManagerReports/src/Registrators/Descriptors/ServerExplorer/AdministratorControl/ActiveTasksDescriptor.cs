/*
 * Describes the active tasks list under Administrator control. GET_ACTIVE_QUERIES loads
 * BLActiveQuery rows with no filter input, and the only entry in its action tree is
 * CancelActiveQueryAction.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ActiveTasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AdministratorControl
{
    public class ActiveTasksDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Active tasks";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ACTIVE_QUERIES;
        /// <summary>
        /// Hides the filter panel, which pairs with BLEmptyFilter below because there are no
        /// criteria to enter.
        /// </summary>
        public override bool VisibleFilter => false;

        public override Type TargetObjectType => typeof(BLActiveQuery);

        public override Type FilterReportType => typeof(BLEmptyFilter);

        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Active tasks list") { };

        /// <summary>
        /// The default action is OpenObjectAction, which is not one of the entries in ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenObjectAction);

        /// <summary>
        /// A new array is built on every read, so each caller gets its own CancelActiveQueryAction
        /// instance.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new CancelActiveQueryAction()
        };
    }
}
