/*
 * Describes the clan balance adjustments report in Server Explorer: ClanAdjustmentsReport rows
 * loaded through GET_CLAN_ADJUSTMENTS and filtered by ClanAdjustmentsReportFilter. It overrides
 * neither ActionTree nor DefaultActionType, so both come from ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. ClansFolder, in the same
    /// namespace, creates it.
    /// </summary>
    class ClanAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        { get { return "Balance adjustments"; } }

        public override MethodId LoadingMethodId
        { get { return MethodIdCM.GET_CLAN_ADJUSTMENTS; } }

        public override Type TargetObjectType
        {
            get { return typeof(ClanAdjustmentsReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(ClanAdjustmentsReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // A new PermissionsInfo is built on every read of this property.
            get { return new PermissionsInfo("Clan balance adjustments (Server Explorer)"); }
        }
        #endregion ITreeConfigReportItem members
    }
}
