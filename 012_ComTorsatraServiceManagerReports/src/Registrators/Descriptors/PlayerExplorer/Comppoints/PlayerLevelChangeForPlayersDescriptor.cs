/*
 * Describes a player's levels change history: BLPlayerLevelChange rows loaded with
 * GET_COMP_POINTS_LEVEL_CHANGE_LIST under a BLPlayerLevelChangeForPlayerFilter. Its types come
 * from the player levels control namespace, yet it is passed last to ComppointsFolder.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.ChangesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Comppoints
{
    public class PlayerLevelChangeForPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Levels changes history";

        /// <summary>
        /// Loading goes through a comp points method id even though the target type comes from
        /// levels control.
        /// </summary>
        public override MethodId LoadingMethodId
            => MethodIdCM.GET_COMP_POINTS_LEVEL_CHANGE_LIST;

        public override Type TargetObjectType => typeof(BLPlayerLevelChange);

        public override Type FilterReportType => typeof(BLPlayerLevelChangeForPlayerFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player levels changes history (Player Explorer)");

        #endregion
    }
}
