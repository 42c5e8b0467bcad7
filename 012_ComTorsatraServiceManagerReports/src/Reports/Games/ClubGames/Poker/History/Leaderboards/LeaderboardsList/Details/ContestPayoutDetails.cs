namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.Transport;
    using Com.Torsatra.ServiceManager.TransportLayer;

    /// <summary>
    /// Содержит информацию по распределённой выплате игры
    /// </summary>
    internal class ContestPayoutDetails : BasePromotionPayoutDetails
    {
        #region Constructors

        /// <inheritdoc />
        protected ContestPayoutDetails(TLeaderboardPayoutDetails promotionPayoutDetails, IServer server) : base(promotionPayoutDetails, server)
        {
            // Converts the transport dates and looks up the status and type names.
            this.ContestFinishDate = promotionPayoutDetails.leaderboardFinishDate.GetDateTime();
            this.ContestParticipants = promotionPayoutDetails.leaderboardParticipants;
            this.ContestStartDate = promotionPayoutDetails.leaderboardStartDate.GetDateTime();
            var contestStatusGuid = promotionPayoutDetails.leaderboardStatus.GetBaseGUID();
            // The dictionary indexer needs the status id to be present in DYID_CONTEST_STATUS.
            this.ContestStatus = ServerDictionaries.GetDictionary("DYID_CONTEST_STATUS")[contestStatusGuid];
            var contestTypeGuid = promotionPayoutDetails.leaderboardType.GetBaseGUID();
            // The type id has the same requirement in DYID_CONTEST_TYPE.
            this.ContestType = ServerDictionaries.GetDictionary("DYID_CONTEST_TYPE")[contestTypeGuid];
            this.FinalPromoBonusCounters = GetPromoBonusCounters(promotionPayoutDetails.finalPromoBonusCounters, server);
            this.InstantPromoBonusCounters = GetPromoBonusCounters(promotionPayoutDetails.instantPromoBonusCounters, server);

            // Drops are optional; when they are missing, DropsView stays null and the view model
            // skips it.
            if (promotionPayoutDetails.dropsView != null)
            {
                this.DropsView = new DropsViewTransportConverter(promotionPayoutDetails.dropsView, server).DropsView;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the promotion finish date
        /// </summary>
        public DateTime ContestFinishDate { get; }

        /// <summary>
        /// Gets the participants count.
        /// </summary>
        public long ContestParticipants { get; }

        /// <summary>
        /// Gets the promotion start date.
        /// </summary>
        public DateTime ContestStartDate { get; }

        /// <summary>
        /// Gets the promotion status.
        /// </summary>
        public string ContestStatus { get; }

        /// <summary>
        /// Gets the promotion type ID.
        /// </summary>
        public string ContestType { get; }

        /// <summary>
        /// Gets the final bonus counters list.
        /// </summary>
        public IReadOnlyList<PromoBonusCounterRow> FinalPromoBonusCounters { get; }

        /// <summary>
        /// Gets the instant bonus counters list.
        /// </summary>
        public IReadOnlyList<PromoBonusCounterRow> InstantPromoBonusCounters { get; }

        /// <summary>
        /// Gets the drops info.
        /// </summary>
        public DropsView DropsView { get; }

        #endregion
    }
}
