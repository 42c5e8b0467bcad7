/*
 * Describes the devices list report for a player. It gives the title, loading method
 * GET_PLAYER_LOGIN_DEVICE_LIST, row type BLPlayerDevicesList and filter type
 * PlayerDevicesListReportFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class PlayerDevicesListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Devices list"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_PLAYER_LOGIN_DEVICE_LIST; } }
        public override Type TargetObjectType { get { return typeof(BLPlayerDevicesList); } }
        /// <summary>
        /// This filter type name lacks the BL prefix that every other filter type in this folder
        /// carries.
        /// </summary>
        public override Type FilterReportType { get { return typeof(PlayerDevicesListReportFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Devices list (Player Explorer)"); } }
    }
}
