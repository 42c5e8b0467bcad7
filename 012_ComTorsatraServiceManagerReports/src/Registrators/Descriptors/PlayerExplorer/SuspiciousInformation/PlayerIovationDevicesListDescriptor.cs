/*
 * Describes a second per-player device list report, kept apart from PlayerDevicesListDescriptor,
 * with its own loading method, row and filter types and permission name.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class PlayerIovationDevicesListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Iovation devices list"; } }
        /// <summary>
        /// This method id differs from the GET_PLAYER_LOGIN_DEVICE_LIST id of the plain devices
        /// list, so the two reports name different loading methods.
        /// </summary>
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_PLAYER_IOVATION_DEVICE_LIST; } }
        public override Type TargetObjectType { get { return typeof(BLPlayerIovationDevicesList); } }
        public override Type FilterReportType { get { return typeof(BLPlayerIovationDevicesListFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Iovation devices list (Player Explorer)"); } }
    }
}
