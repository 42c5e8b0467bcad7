/*
 * Describes the Iovation devices list report by returning constants:
 * GET_PLAYER_IOVATION_DEVICE_LIST as the loading method, BLIovationDevicesList for rows,
 * BLIovationDevicesListFilter for filtering, and a permission. It defines no actions, so
 * ActionTree and DefaultActionType come from ReportDescriptor.
 */
using System;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class IovationDevicesListDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get
            {
                return "Iovation devices list";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYER_IOVATION_DEVICE_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLIovationDevicesList);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLIovationDevicesListFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // Uses the PermissionsInfo overload that takes a string array, here with one name,
                // where several other descriptors in this folder pass a single string.
                return new PermissionsInfo(new String[] { "Iovation devices list (Server Explorer)" });
            }
        }
    }
}
