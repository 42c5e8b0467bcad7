namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;
    using Com.Torsatra.ServiceManager.ReportsBase;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    internal class PokerWindfallSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Poker windfall";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_WINDFALL_SETTINGS;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(BLPokerWindfallSettingsReport);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(BLPokerWindfallSettingsFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker windfall settings");

        /// <inheritdoc />
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPokerWindfallSettingsAction(),
            new ActionSeparator(),
            new RegisterPokerWindfallPlayerAction(),
            new ActionSeparator(),
            new EnableWindfallAction(),
            new DisableWindfallAction(),
            new ActionSeparator(),
            new DeleteTournamentAction("Delete windfall", "Delete poker windfall settings"),
            new ActionSeparator(),
            new ClonePokerWindfallSettingsAction(),
            new ActionSeparator(),
            new EditPokerWindfallTagsAction(),
        };

        /// <inheritdoc />
        public override Type DefaultActionType => typeof(OpenPokerWindfallSettingsAction);
    }
}
