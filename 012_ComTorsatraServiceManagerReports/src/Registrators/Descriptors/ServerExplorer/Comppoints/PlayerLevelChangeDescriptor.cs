/*
 * Describes the player level change history, loaded by GET_COMP_POINTS_LEVEL_CHANGE_LIST into
 * BLPlayerLevelChange rows with a BLPlayerLevelChangeFilter. It sits last in the Comp points
 * folder, outside the Settings subfolder, and declares no actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.ChangesHistory;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints
{
    public class PlayerLevelChangeDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation

        public override string Title => "Levels changes history";
        public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_LEVEL_CHANGE_LIST;
        public override Type TargetObjectType => typeof(BLPlayerLevelChange);
        public override Type FilterReportType => typeof(BLPlayerLevelChangeFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Levels changes history (Server Explorer)");

        #endregion
    }
}
