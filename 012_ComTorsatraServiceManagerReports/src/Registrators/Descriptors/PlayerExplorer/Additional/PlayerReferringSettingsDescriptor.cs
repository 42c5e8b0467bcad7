/*
 * Describes a card-style report for one player's referring settings. BLPlayerReferringSettings
 * rows are loaded through GET_PLAYERS_REFERRING_SETTINGS with a BLGUIDListFilter, and
 * PlayerReferringSettingsAction is both the only action and the default one. Every property is
 * expression-bodied, so each read builds its objects anew.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.ReferringSettings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class PlayerReferringSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Referring settings";

        /// <summary>
        /// The filter is hidden, the report is shown as a card, and changed objects cause a full
        /// reload. TransferLimitsForPlayerDescriptor makes the same first and last of these
        /// choices.
        /// </summary>
        public override bool VisibleFilter => false;

        public override bool IsShowAsCard => true;

        public override bool FullReloadByChangedObjects => true;

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_PLAYERS_REFERRING_SETTINGS;

        public override Type TargetObjectType => typeof(BLPlayerReferringSettings);

        public override Type FilterReportType => typeof(BLGUIDListFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("P2P referring settings (Player Explorer)");

        /// <summary>
        /// The single action here must match DefaultActionType below, so a change to one needs the
        /// same change to the other.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[] { new PlayerReferringSettingsAction() };

        public override Type DefaultActionType
            => typeof(PlayerReferringSettingsAction);

        #endregion
    }
}
