/*
 * Describes the P2P referring settings report, shown as a card with its filter hidden and loaded
 * by GET_REFERRING_SETTINGS into BLReferringSettings rows with BLEmptyFilter. It offers two
 * actions, with the settings action as the default and the payout details action after it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class ReferringSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "P2P referring settings";
        public override bool VisibleFilter => false;
        public override bool IsShowAsCard => true;
        public override MethodId LoadingMethodId => MethodIdCM.GET_REFERRING_SETTINGS;
        public override Type TargetObjectType => typeof(BLReferringSettings);
        public override Type FilterReportType => typeof(BLEmptyFilter);
        
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("P2P referring settings (Server Explorer)");

        /// <summary>
        /// Unlike the bonus reward and deposit bonus settings descriptors, this one leaves
        /// FullReloadByChangedObjects unset, and no separator divides its two actions.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new PlayerToPlayerReferringSettingsAction(),
            new P2PReferringPayoutDetailsAction(),
        };

        public override Type DefaultActionType => typeof(PlayerToPlayerReferringSettingsAction);
    }
}
