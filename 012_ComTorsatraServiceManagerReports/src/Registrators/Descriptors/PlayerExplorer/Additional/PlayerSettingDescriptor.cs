/*
 * Describes the player email settings report. BLPlayerEmailSetting rows come through
 * GET_PLAYER_EMAIL_SETTINGS under a BLPlayerEmailSettingsFilter and are gated by their own
 * permission string. Unlike most sibling descriptors, it does not override DefaultActionType, so
 * the base value applies.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class PlayerSettingDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Email settings";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_PLAYER_EMAIL_SETTINGS;

        public override Type TargetObjectType => typeof(BLPlayerEmailSetting);

        public override Type FilterReportType => typeof(BLPlayerEmailSettingsFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player email settings (Player Explorer)");

        /// <summary>
        /// Enable comes before Disable in the tree. The array is fixed-size, so calling Add or
        /// Remove on the returned IList throws NotSupportedException. Each read yields new action
        /// instances.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EnablePlayerEmailSettingsAction(),
                new DisablePlayerEmailSettingsAction()
            };

        #endregion
    }
}
