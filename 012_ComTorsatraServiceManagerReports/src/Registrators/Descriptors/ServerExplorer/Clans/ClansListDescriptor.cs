/*
 * Describes the clans list report: ClanListReport rows loaded through GET_CLANS_LIST and filtered
 * by ClanListReportFilter, under the Clans list permission. Its menu offers joining a player,
 * transferring to a member and a balance adjustment. No default action is overridden.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    /// <summary>
    /// Has no access modifier, so it is internal. ClansFolder creates it.
    /// </summary>
    class ClansListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        { get { return "Clans list"; } }

        public override MethodId LoadingMethodId
        { get { return MethodIdCM.GET_CLANS_LIST; } }

        public override Type TargetObjectType
        {
            get { return typeof(ClanListReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(ClanListReportFilter); }
        }

        /// <summary>
        /// Unlike most clan descriptors, the permission name has no Server Explorer suffix.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clans list"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Three actions. The first two share a group, and the balance adjustment sits
                // after the only separator. A new fixed-size array is built on each read.
                return new ITreeConfigActionItem[]
                {
                    new JoinPlayerAction(),

                    new TransferToMemberAction(),
                    new ActionSeparator(),
                    new ClanBalanceAdjustmentAction()
                };
            }
        }
        #endregion ITreeConfigReportItem members
    }
}
