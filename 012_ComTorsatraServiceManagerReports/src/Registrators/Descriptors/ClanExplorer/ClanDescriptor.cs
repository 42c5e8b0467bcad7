/*
 * Describes the root report of the clan explorer, which ClanExplorerDescriptor.RootReport creates
 * afresh on each read. It loads the clan summary into ClanInfoReport rows, takes an IGUIDArray as
 * its filter with the filter panel hidden, and has an empty title.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class ClanDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return String.Empty; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CLAN_SUMMARY; }
        }

        /// <summary>
        /// The filter panel stays hidden for this report. PlayerAttachedDocumentsDescriptor uses
        /// the same pairing of a hidden panel with an IGUIDArray filter type.
        /// </summary>
        public override bool VisibleFilter
        {
            get { return false; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(ClanInfoReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clan info (Clan Explorer)"); }
        }
    }
}
