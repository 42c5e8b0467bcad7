/*
 * Opens the contest details window for a single selected contest report, guarded by the "Contest
 * details" permission. Execute creates one ContestRepository for the report's server and shares it
 * between the drops view model and the details view model. The window is shown before Load is
 * called, so it appears at once and its data fills in when the server call completes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.View;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details.View;
    using Com.Torsatra.ServiceManager.ReportsBase;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    /// <summary>
    /// Действие по отображению детализированной информации промоакции
    /// </summary>
    internal class ContestPayoutDetailsAction : SingleSelectionAction
    {
        #region Properties

        /// <summary>
        /// Gets the permissions
        /// </summary>
        protected override string Permission => "Contest details";
        #endregion

        #region Methods

        /// <summary>
        /// The caption uses the same text as the Permission string.
        /// </summary>
        public override string GetCaption()
        {
            return "Contest details";
        }

        /// <inheritdoc />
        /// <summary>
        /// Executes the selected action
        /// </summary>
        /// <param name="selectedObject">The selected object</param>
        protected override void Execute(BLBase selectedObject)
        {
            // Assumes the selection is a ContestReport; any other type throws InvalidCastException
            // here.
            var contestReport = (ContestReport)selectedObject;
            var server = contestReport.Server;
            // Dates and numbers in both view models are formatted with the format provider cached
            // for this report's server session.
            var serverFormatProvider = SessionDataCache.Instance[server].ServerFormatProvider;
            var repository = new ContestRepository(server);
            // The redistribute permission is checked once, when the window opens, and passed to
            // DropsInfoViewModel.
            var hasRedistributePermission = PermissionsUtils.Check("Redistribute drops", server);

            var contestTotalPaidFormatter = new ContestTotalPaidFormatter(server);

            var dropsInfoViewModel =
                new DropsInfoViewModel(repository, serverFormatProvider, hasRedistributePermission, contestTotalPaidFormatter);

            var viewModel = new ContestPayoutDetailsViewModel(
                repository,
                serverFormatProvider,
                dropsInfoViewModel);

            var window = new ContestPayoutDetailsWindow(viewModel);
            window.Show();

            // Load fills the fields it can from the report at once, then starts the asynchronous
            // details request without waiting for it.
            viewModel.Load(contestReport);
        }
        #endregion
    }
}
