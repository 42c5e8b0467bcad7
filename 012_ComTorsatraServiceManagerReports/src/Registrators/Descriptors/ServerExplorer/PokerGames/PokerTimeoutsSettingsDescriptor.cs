namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    public class PokerTimeoutsSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Other settings";

        /// <inheritdoc />
        public override bool IsShowAsCard => true;

        /// <inheritdoc />
        public override bool VisibleFilter => false;

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_COMMON_GAME_CONFIG;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(BLPokerTimeoutsSettings);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(BLEmptyFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker games other settings");

        /// <inheritdoc />
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditPokerTimeoutsSettingsAction()
        };

        /// <inheritdoc />
        public override Type DefaultActionType => typeof(EditPokerTimeoutsSettingsAction);

        /// <inheritdoc />
        public override Type ReportContexType => typeof(LayoutReportGridContext);

        /// <inheritdoc />
        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES;
    }
}
