/*
 * Describes the clan joining requests report: JoiningRequestReport rows loaded through
 * GET_CLAN_JOINING_REQUESTS and filtered by JoiningRequestsReportServerFilter. Its menu holds an
 * approve action and a decline action with no separator. No default action is overridden.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    /// <summary>
    /// Has no access modifier, so it is internal. ClansFolder creates it.
    /// </summary>
    class JoiningRequestServerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------
        public override string Title => "Joining requests";

        public override MethodId LoadingMethodId => MethodIdCM.GET_CLAN_JOINING_REQUESTS;

        public override Type TargetObjectType => typeof(JoiningRequestReport);

        public override Type FilterReportType => typeof(JoiningRequestsReportServerFilter);

        /// <summary>
        /// A new PermissionsInfo is built on each read, named with the Server Explorer suffix.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Clans joining requests (Server Explorer)");

        /// <summary>
        /// A two-item array rebuilt on each read, with approve placed before decline and no
        /// separator between them.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new ApproveRequestAction(),
                    new DeclineRequestAction()
                };
            }
        }
        #endregion ITreeConfigReportItem members
    }
}
