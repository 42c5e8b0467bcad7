/*
 * Describes the clan transfers report: ClanTransferReport rows loaded through GET_CLAN_TRANSFERS
 * and filtered by ClanTransferReportFilter. Like ClanAdjustmentsDescriptor, it defines no actions
 * or default action of its own and leaves those to ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. ClansFolder creates it.
    /// </summary>
    class ClanTransferDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        { get { return "Transfers"; } }

        public override MethodId LoadingMethodId
        { get { return MethodIdCM.GET_CLAN_TRANSFERS; } }

        public override Type TargetObjectType
        { get { return typeof(ClanTransferReport); } }

        public override Type FilterReportType
        { get { return typeof(ClanTransferReportFilter); } }

        /// <summary>
        /// Builds a new PermissionsInfo, named with the Server Explorer suffix, on every read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Clan transfers (Server Explorer)"); } }
        #endregion ITreeConfigReportItem members
    }
}
