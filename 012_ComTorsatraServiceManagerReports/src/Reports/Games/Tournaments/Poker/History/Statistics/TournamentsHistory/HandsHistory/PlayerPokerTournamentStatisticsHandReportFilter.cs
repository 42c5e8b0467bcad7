/*
 * Holds the filter settings for the hand report of a player's tournament play and turns them into
 * the transport filter that the server query takes. GetTransport creates a
 * TPokerTournamentStatisticsHandFilter and passes it to InitFilter. InitFilter copies every
 * selector into that object and then hands it to the base InitFilter. IsAppliable only lets the
 * filter be used once TournamentIds holds at least one id. That list is kept out of serialization,
 * while the position selector is stored with the filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory {
    /// <summary>
    ///     Фильтр для отчета о раздачах игрока в турнире
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion(version: "1.4")]
    internal class PlayerPokerTournamentStatisticsHandReportFilter : BasePlayerPokerTournamentStatisticsHistoryReportFilter {
        #region Fields

        /// <summary>
        /// Reference field marked NonSerialized, unlike playerPosition, so a deserialized filter
        /// has it null until TournamentIds is assigned again, and IsAppliable returns false until
        /// then.
        /// </summary>
        [NonSerialized]
        private IReadOnlyList<BLBaseGUID> tournamentIds;

        [DictionarySelector(dictionaryId: "DYID_PLAYER_POSITION")]
        private ListSelector playerPosition;

        #endregion

        #region Ctor

        protected PlayerPokerTournamentStatisticsHandReportFilter(IServer server)
            : base(server: server) {}

        protected PlayerPokerTournamentStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si: si, ctx: ctx) {}

        protected PlayerPokerTournamentStatisticsHandReportFilter() {}

        #endregion

        public IReadOnlyList<BLBaseGUID> TournamentIds {
            get { return tournamentIds; }
            set { tournamentIds = value; }
        }

        /// <summary>
        /// False for a null list and also for an empty one; only a list with at least one id
        /// passes.
        /// </summary>
        public override bool IsAppliable() {
            return TournamentIds != null && TournamentIds.Any();
        }

        /// <summary>
        ///     Позиция игрока за столом
        /// </summary>
        [FilterCategory]
        [DisplayText(text: "Position")]
        public ListSelector PlayerPosition {
            get { return playerPosition; }
            set { playerPosition = value; }
        }

        /// <summary>
        /// The cast throws if baseFilter is not a TPokerTournamentStatisticsHandFilter, and
        /// GetTransport always passes one. Fields are filled first and base.InitFilter runs last,
        /// so the base receives the populated object.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter) {
            var transportFilter = (TPokerTournamentStatisticsHandFilter) baseFilter;

            // Player ids come from the base class's Ids rather than from a separate setter as in
            // the general hand filter.
            transportFilter.players = TLConverter.PrepareGUIDArray(Ids);
            transportFilter.startDate = TLConverter.PrepareDateRange(StartDate);
            transportFilter.finishDate = TLConverter.PrepareDateRange(EndDate);
            transportFilter.tournamentTypes = TLConverter.PrepareGUIDArray(TourneyTypes);
            // Game names are limited to those belonging to the wallets currently selected in
            // Wallets, and ToArray fixes the result for the transport field.
            transportFilter.gameNames = Games.GetGameNames(walletIds: Wallets.GetSelectedIds()).ToArray();
            transportFilter.seats = TLConverter.PrepareInRangeFilter(Seats);
            transportFilter.buyInCost = TLConverter.PrepareDecimalRange(BuyInCost);
            transportFilter.tournamentAttributes = TLConverter.PrepareAttributeStates(TournamentAttributes.States);
            // The same list that gates IsAppliable becomes the tournament restriction sent to the
            // server.
            transportFilter.tournamentIds = TLConverter.PrepareGuidArray(TournamentIds);
            transportFilter.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            transportFilter.playerPositions = TLConverter.PrepareGUIDArray(PlayerPosition);
            transportFilter.tags = Tags.Tags;

            return base.InitFilter(baseFilter: transportFilter);
        }

        public override Object GetTransport() {
            var transportFilter = new TPokerTournamentStatisticsHandFilter();

            return InitFilter(baseFilter: transportFilter);
        }

        /// <summary>
        /// Filter properties by name in their display order; TournamentIds is not among them.
        /// </summary>
        public override String[] GetOrderProperties() {
            return new[] {
                "StartDate",
                "EndDate",
                "TourneyTypes",
                "Games",
                "BuyInCost",
                "Wallets",
                "Seats",
                "PlayerPosition",
                "TournamentAttributes",
                "HandAttributes",
                "Tags"
            };
        }
    }
}
