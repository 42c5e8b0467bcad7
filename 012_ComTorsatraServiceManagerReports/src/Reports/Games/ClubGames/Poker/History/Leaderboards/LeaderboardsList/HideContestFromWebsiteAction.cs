namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using Com.Torsatra.ServiceManager.Reports.Properties;

    /// <inheritdoc />
    /// <summary>
    /// Действие на скрытие игр с сайта у турнира.
    /// </summary>
    internal class HideContestFromWebsiteAction : HideShowContestFromWebsiteAction
    {
        #region Constructors

        /// <inheritdoc />
        /// <summary>
        /// Конструктор.
        /// </summary>
        public HideContestFromWebsiteAction() 
            : base(false, Resources.Q_HIDE_PROMOTION)
        {
        }

        #endregion

        #region Overrides

        /// <inheritdoc />
        protected override string Permission => "Hide contest for players";

        /// <inheritdoc />
        public override string GetCaption()
        {
            // The caption is the same text as the permission name.
            return "Hide contest for players";
        }

        #endregion
    }
}
