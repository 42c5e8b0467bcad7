namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details.View
{
    using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

    /// <inheritdoc cref = "BaseWindow" />
    /// <summary>
    /// Окно для отображением детализированной информации промоакции.
    /// </summary>
    internal partial class ContestPayoutDetailsWindow
    {
        #region Constructors and Destructors

        /// <inheritdoc />
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="ContestPayoutDetailsWindow" />.
        /// </summary>
        /// <param name="viewModel">Вью-модель окна,</param>
        public ContestPayoutDetailsWindow(ContestPayoutDetailsViewModel viewModel)
            : base(viewModel)
        {
            // The view model is handed to the base window before the XAML loads.
            this.InitializeComponent();
        }
        #endregion
    }
}
