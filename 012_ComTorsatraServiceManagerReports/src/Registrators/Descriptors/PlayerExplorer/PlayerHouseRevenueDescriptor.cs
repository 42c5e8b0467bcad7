/*
 * Describes the house revenue report for a player. BLPlayerHouseRevenue rows are loaded by
 * GET_PLAYER_HOUSE_REVENUE and narrowed with PlayerHouseRevenueReportFilter. No actions or reload
 * behaviour are overridden, so those come from ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.HouseRevenue;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerHouseRevenueDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "House revenue"; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYER_HOUSE_REVENUE; }
        }
        public override Type TargetObjectType
        {
            get { return typeof(BLPlayerHouseRevenue); }
        }
        /// <summary>
        /// A dedicated filter class with VisibleFilter left unset, unlike the hidden IGUIDArray
        /// filters used by most sibling descriptors.
        /// </summary>
        public override Type FilterReportType
        {
            get { return typeof(PlayerHouseRevenueReportFilter); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "House revenue from player (Player Explorer)" });
            }
        }
    }
}
