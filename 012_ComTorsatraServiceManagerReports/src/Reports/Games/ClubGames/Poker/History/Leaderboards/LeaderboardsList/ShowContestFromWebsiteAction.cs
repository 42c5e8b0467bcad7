namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using Com.Torsatra.ServiceManager.Reports.Properties;

    /// <inheritdoc />
    /// <summary>
    /// Действие на показ игры у турнира на сайте.
    /// </summary>
    internal class ShowContestFromWebsiteAction : HideShowContestFromWebsiteAction
    {
        #region Constructors

        /// <inheritdoc />
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ShowContestFromWebsiteAction()
            : base(true, Resources.Q_SHOW_PROMOTION)
        {
        }

        #endregion

        #region Overrides

        /// <inheritdoc />
        protected override string Permission => "Show contest for players";

        /// <inheritdoc />
        public override string GetCaption()
        {
            // The caption is the same text as the permission name.
            return "Show contest for players";
        }

        #endregion
    }
}
