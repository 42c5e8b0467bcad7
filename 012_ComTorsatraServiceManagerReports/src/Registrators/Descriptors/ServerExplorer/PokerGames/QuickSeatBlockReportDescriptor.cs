namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.ChangeStatus;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.Edit;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    public class QuickSeatBlockReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Quick seat";

        /// <inheritdoc />
        public override bool VisibleFilter => false;

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.LIST_QUICK_SEAT_BLOCKS;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(QuickSeatBlockReport);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(BLEmptyFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Quick seat");

        /// <inheritdoc />
        public override Type DefaultActionType => typeof(ManageQuickSeatsAction);

        /// <inheritdoc />
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ManageQuickSeatsAction(),
            new CloneQuickSeatAction(),
            new DeleteQuickSeatAction(),
            new ActionSeparator(),
            new ActionSeparator(),
            new ActivateQuickSeatAction(),
            new DeactivateQuickSeatAction()
        };
    }
}
