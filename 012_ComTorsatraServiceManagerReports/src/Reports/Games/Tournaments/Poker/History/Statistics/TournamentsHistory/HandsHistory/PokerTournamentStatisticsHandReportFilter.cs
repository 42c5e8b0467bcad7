/*
 * Holds the filter settings for the hand report across the players of given tournaments and turns
 * them into a TPokerTournamentStatisticsHandFilter. Unlike the single-player hand filter, player
 * ids arrive through SetPlayerIds. The nickname and login criteria are also sent as separate
 * transport objects. GetTransport creates the transport filter, and InitFilter fills it from the
 * selectors before passing it to the base InitFilter. IsAppliable requires at least one tournament
 * id, and neither id list is kept across serialization.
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
    ///     Фильтр для общего отчета о раздачах игроков в турнире
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion(version: "1.5")]
    internal class PokerTournamentStatisticsHandReportFilter : BaseServerPokerTournamentStatisticsHistoryReportFilter {
        #region Fields

        /// <summary>
        /// Only settable from outside through SetPlayerIds; NonSerialized, so a deserialized filter
        /// has it null until it is set again.
        /// </summary>
        [NonSerialized]
        private IReadOnlyList<BLBaseGUID> playerIds;

        [DictionarySelector(dictionaryId: "DYID_PLAYER_POSITION")]
        private ListSelector playerPosition;

        /// <summary>
        /// NonSerialized like playerIds; while it is null or empty, IsAppliable returns false.
        /// </summary>
        [NonSerialized]
        private IReadOnlyList<BLBaseGUID> tournamentIds;

        #endregion

        #region Ctor

        protected PokerTournamentStatisticsHandReportFilter(IServer server)
            : base(server: server) {}

        protected PokerTournamentStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si: si, ctx: ctx) {}

        protected PokerTournamentStatisticsHandReportFilter() {}

        #endregion

        public IReadOnlyList<BLBaseGUID> TournamentIds {
            get { return tournamentIds; }
            set { tournamentIds = value; }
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
        /// True only for a non-null list with at least one id, so an empty list gives false.
        /// </summary>
        public override bool IsAppliable() {
            return TournamentIds != null && TournamentIds.Any();
        }

        /// <summary>
        /// Stores the given list reference as it is; the list is read only when InitFilter builds
        /// the transport.
        /// </summary>
        public void SetPlayerIds(IReadOnlyList<BLBaseGUID> playerIds) {
            this.playerIds = playerIds;
        }

        /// <summary>
        /// The cast throws for any other filter type, and GetTransport always supplies a
        /// TPokerTournamentStatisticsHandFilter. The base InitFilter is called last, so it sees
        /// every field set here.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter) {
            var transportFilter = (TPokerTournamentStatisticsHandFilter) baseFilter;
            transportFilter.startDate = TLConverter.PrepareDateRange(StartDate);
            transportFilter.finishDate = TLConverter.PrepareDateRange(EndDate);
            transportFilter.tournamentTypes = TLConverter.PrepareGUIDArray(TourneyTypes);
            transportFilter.gameNames = Games.GetGameNames(walletIds: Wallets.GetSelectedIds()).ToArray();
            transportFilter.seats = TLConverter.PrepareInRangeFilter(Seats);
            transportFilter.buyInCost = TLConverter.PrepareDecimalRange(BuyInCost);
            transportFilter.tournamentAttributes =
                TLConverter.PrepareAttributeStates(TournamentAttributes.States);
            transportFilter.tournamentIds = TLConverter.PrepareGuidArray(TournamentIds);
            transportFilter.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            transportFilter.playerPositions = TLConverter.PrepareGUIDArray(PlayerPosition);
            transportFilter.tags = Tags.Tags;
            // Players come from the list set through SetPlayerIds, not from a selector.
            transportFilter.players = TLConverter.PrepareGuidArray(playerIds);
            // New nickname and login objects are created on each call and then passed to
            // SetUploadFilterData together with the base filter's PlayerNickname and PlayerLogin
            // values, so no object from an earlier transport is reused.
            transportFilter.playerNickname = new THistoryGamerNickname();
            transportFilter.playerLogin = new THistoryGamerLogin();
            SetUploadFilterData(PlayerNickname, transportFilter.playerNickname);
            SetUploadFilterData(PlayerLogin, transportFilter.playerLogin);
            return base.InitFilter(baseFilter: transportFilter);
        }

        public override Object GetTransport() {
            var transportFilter = new TPokerTournamentStatisticsHandFilter();
            return InitFilter(baseFilter: transportFilter);
        }

        /// <summary>
        /// Display order by property name; PlayerLogin and PlayerNickname appear here, while
        /// TournamentIds does not.
        /// </summary>
        public override String[] GetOrderProperties() {
            return new[] {
                "StartDate",
                "EndDate",
                "PlayerLogin",
                "PlayerNickname",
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
