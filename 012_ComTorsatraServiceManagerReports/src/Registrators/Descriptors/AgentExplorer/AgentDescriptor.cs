/*
 * Describes the report that AgentExplorerDescriptor uses as its RootReport: agent summary info
 * loaded into BLAgentSummaryInfo rows, with a BLGUIDListFilter as filter type, the filter hidden
 * and an empty title.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Properties

        public override string Title => "";

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_SUMMARY_INFO; }
        }

        /// <summary>
        /// Hides the filter; AgentPersonalDescriptor does the same, while the chargeback, IP
        /// history and referred-agents descriptors keep the base value.
        /// </summary>
        public override bool VisibleFilter => false;

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentSummaryInfo); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLGUIDListFilter); }
        }

        /// <summary>
        /// Built anew on every read, wrapping one permission name in an array.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
            => new PermissionsInfo(new[] { "Agent account info (Agent Explorer)" });

        #endregion
    }
}
