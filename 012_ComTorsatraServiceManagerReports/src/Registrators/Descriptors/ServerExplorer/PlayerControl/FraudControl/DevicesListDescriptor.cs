/*
 * Describes the devices list report in the Fraud control folder by returning constants:
 * GET_PLAYER_LOGIN_DEVICE_LIST as the loading method, BLDevicesList as the row type,
 * BLDevicesListFilter as the filter, and a new PermissionsInfo on each read. No actions or default
 * action are set here, so both are inherited from ReportDescriptor.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class DevicesListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Devices list";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYER_LOGIN_DEVICE_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLDevicesList);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLDevicesListFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // The permission name adds "(Server Explorer)" to the title text.
                return new PermissionsInfo("Devices list (Server Explorer)");
            }
        }
    }
}
