/*
 * Describes the player summary report, loading BLPlayerSummaryInfoForPlayer through
 * GET_PLAYERS_SUMMARY with a hidden IGUIDArray filter. PlayerExplorerDescriptor returns a new
 * instance of it as RootReport, and it is not listed in that explorer's ReportTree. It defines no
 * action tree or default action of its own.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return ""; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYERS_SUMMARY; }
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
            get { return typeof(BLPlayerSummaryInfoForPlayer); }
        }
        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }
        /// <summary>
        /// A new PermissionsInfo is built from a one-element name array each time the property is
        /// read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Player account info (Player Explorer)" });
            }
        }
    }
}
