/*
 * Defines one row of the tournament history report, the filter that selects those rows, and a
 * descriptor that formats one column of the row. The row constructor converts a
 * TPokerTournamentStatisticsHistory transport record into display values. It resolves the game and
 * its currency through SessionData and the player through TLConverter.GetGamer. The filter works
 * in the other direction: GetTransport creates a TPokerTournamentStatisticsHistoryFilter, and
 * InitFilter copies every selector, the player id and the face selection into it before the base
 * InitFilter runs. The descriptor attaches a colour formatter to the Net money column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using BizGames = Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory {
    /// <summary>
    ///     Reports возвращающий информацию об отдельных турнирах без привязки к игроку, может быть использован как
    ///     администратором так и другим игроком
    /// </summary>
    [ClassVersion(version: "1.6")]
    internal class PokerTournamentStatisticsHistoryReport : BLReportBase {
        #region Properties

        /// <summary>
        ///     Стоимоость входа
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Buy-in cost")]
        public Money BuyInCost { get; }

        /// <summary>
        ///     Итог
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Net")]
        public Money Net { get; }

        /// <summary>
        ///     Тип турнира
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Game type")]
        public TypesSelector TournamentType { get; }

        /// <summary>
        ///     Название игры
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Game")]
        public String Game { get; }

        /// <summary>
        ///     Игровая валюта
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Currency")]
        public String Currency { get; }

        /// <summary>
        ///     Логин игрока
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Player")]
        [ShowLinkButton]
        public GamerExplorerLink PlayerLogin { get; }

        /// <summary>
        ///     Информация об никнейме и входе
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Nickname")]
        public TournamentPlayerNickName TournamentPlayerNickName { get; }

        /// <summary>
        ///     Количество мест игрового стола
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Seats")]
        public Int32 Seats { get; }

        /// <summary>
        ///     Идентификатор игрока
        /// </summary>
        public BLBaseGUID PlayerId { get; }

        /// <summary>
        ///     Количество раздач
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Hands")]
        [Summary]
        [ShowLinkButton(linkKey: "POKER_TOURNAMENT_STATISTICS_HANDS_LINK")]
        public NumericLinkValue Hands { get; }

        /// <summary>
        ///     Дата старта турнира
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Start date")]
        public DateTime StartDate { get; }

        /// <summary>
        ///     Дата окончания турнира
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "End date")]
        public DateTime FinishDate { get; }

        /// <summary>
        ///     Название турнира
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Tournament")]
        public String TournamentName { get; }

        /// <summary>
        ///     Финишное место турнира
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Place")]
        public BLPlaceRange Place { get; }

        /// <summary>
        ///     Атрибуты турнира
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Attributes")]
        public IReadOnlyList<TournamentAttribute> Attributes { get; }

        /// <summary>
        ///     Идентификатор турнира
        /// </summary>
        public BLBaseGUID TournamentId { get; }

        /// <summary>
        ///     Теги игрока
        /// </summary>
        [CommonCategory]
        [DisplayText(text: "Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags { get; }

        #endregion

        /// <summary>
        /// The base constructor runs first with the same transport and server. The body then maps
        /// each transport field to a get-only property, which can only be assigned here.
        /// </summary>
        protected PokerTournamentStatisticsHistoryReport(TPokerTournamentStatisticsHistory transport, IServer server)
            : base(transport: transport, server: server) {
            BuyInCost = TLConverter.GetMoney(transport.buyInCost);
            Net = TLConverter.GetMoney(transport.net);
            // The tournament type is resolved against the DYID_TOURNEY_TYPE dictionary on the
            // given server.
            TournamentType = TLConverter.GetTypesSelector("DYID_TOURNEY_TYPE",
                server, transport.tournamentType);
            // The game is looked up in the session's poker games dictionary by the transport's
            // game name. The game found supplies the caption and, through its wallet, the currency
            // short name.
            BizGames.BLBaseGame game = SessionData.GamesConfig.PokerGamesDictionary[key: transport.gameName];
            Game = game.Caption;
            Currency = SessionData.GetWalletType(game.Wallet).ShortName;
            // When no gamer is resolved, PlayerLogin and TournamentPlayerNickName stay null and
            // PlayerId keeps its default value.
            BLGamer gamer = TLConverter.GetGamer(transport.gamer, server);
            if (gamer != null) {
                PlayerLogin = new GamerExplorerLink(gamer: gamer);
                PlayerId = gamer.UserId;
                // The nickname is paired with the transport's entry number.
                TournamentPlayerNickName = new TournamentPlayerNickName(gamer.Nickname, transport.entryNumber);
            }

            Seats = transport.seats;
            // The raw count is kept, and the flag passed with it is true only for a positive
            // count: 0 hands gives false, 12 hands gives true.
            int hands = transport.hands;
            Hands = new NumericLinkValue(transport.hands, hands > 0);
            TournamentName = transport.tournamentName;
            // Place stays null when the transport carries no place.
            if (transport.place != null) {
                Place = new BLPlaceRange(transport.place);
            }

            // Dates and the tournament id are converted from their transport forms.
            StartDate = transport.startDate.GetDateTime();
            FinishDate = transport.finishDate.GetDateTime();
            TournamentId = transport.tournamentId.GetBaseGUID();
            // Attribute states become a list through a converter built over
            // Constants.TournamentAttributeIds.
            Attributes = new TournamentAttributeEnumConverter(Constants.TournamentAttributeIds)
               .CreateEnumList(transport.tournamentAttributes);
            // The null-conditional call hands null to BLStrings when the transport has no tag
            // collection, instead of throwing.
            Tags = new BLStrings(transport.tournamentTags?.ToArray());
        }

        /// <summary>
        /// Leaves every property at its default, because get-only properties cannot be set outside
        /// a constructor.
        /// </summary>
        protected PokerTournamentStatisticsHistoryReport() {}

        public override string GetCaption() {
            return "Tournaments history";
        }

        /// <summary>
        /// Column order by property name; PlayerId and TournamentId are not listed.
        /// </summary>
        public override String[] GetOrderProperties() {
            return new[] {
                "PlayerLogin",
                "TournamentPlayerNickName",
                "TournamentType",
                "Game",
                "Attributes",
                "Tags",
                "BuyInCost",
                "Currency",
                "Seats",
                "StartDate",
                "FinishDate",
                "TournamentName",
                "Net",
                "Place",
                "Hands"
            };
        }
    }

    /// <summary>
    ///     Фильтр отчета о турнирах без привязки к игроку, может быть использован как администратором так и другим игроком
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion(version: "1.5")]
    internal class PokerTournamentStatisticsHistoryReportFilter : BaseServerPokerTournamentStatisticsHistoryReportFilter {
        #region Fields

        /// <summary>
        /// Set only through SetPlayerId and marked NonSerialized, unlike face, which is stored with
        /// the filter.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID playerId;

        private FaceFilter face;

        #endregion

        #region Ctor

        protected PokerTournamentStatisticsHistoryReportFilter(IServer server)
            : base(server: server) {}

        protected PokerTournamentStatisticsHistoryReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si: si, ctx: ctx) {}

        protected PokerTournamentStatisticsHistoryReportFilter() {}

        #endregion

        /// <summary>
        /// Stores a single player id; InitFilter later turns it into the players array of the
        /// transport filter.
        /// </summary>
        public void SetPlayerId(BLBaseGUID playerId) {
            this.playerId = playerId;
        }

        /// <summary>
        /// Casts to TPokerTournamentStatisticsHistoryFilter and throws for any other type;
        /// GetTransport always supplies that type. Fields are filled before the base InitFilter
        /// runs, so the base receives the completed object.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter) {
            var transportFilter = (TPokerTournamentStatisticsHistoryFilter) baseFilter;
            transportFilter.startDate = TLConverter.PrepareDateRange(StartDate);
            transportFilter.finishDate = TLConverter.PrepareDateRange(EndDate);
            transportFilter.tournamentTypes = TLConverter.PrepareGUIDArray(TourneyTypes);
            // Game names are restricted to those of the wallets selected in Wallets.
            transportFilter.gameNames = Games.GetGameNames(walletIds: Wallets.GetSelectedIds()).ToArray();
            transportFilter.seats = TLConverter.PrepareInRangeFilter(Seats);
            transportFilter.buyInCost = TLConverter.PrepareDecimalRange(BuyInCost);
            transportFilter.tournamentAttributes =
                TLConverter.PrepareAttributeStates(TournamentAttributes.States);
            transportFilter.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            // The face selection is converted to an array of network names for the transport.
            transportFilter.faces = TLConverter.PrepareNetworkNamesArray(Face);
            transportFilter.tags = Tags.Tags;
            // The single stored id goes into the players field; before SetPlayerId is called, the
            // field still holds its default.
            transportFilter.players = TLConverter.PrepareGUIDArray(playerId);
            // New nickname and login objects are created on every call and passed to
            // SetUploadFilterData with the base filter's PlayerNickname and PlayerLogin values.
            transportFilter.playerNickname = new THistoryGamerNickname();
            transportFilter.playerLogin = new THistoryGamerLogin();
            SetUploadFilterData(PlayerNickname, transportFilter.playerNickname);
            SetUploadFilterData(PlayerLogin, transportFilter.playerLogin);
            return base.InitFilter(baseFilter: transportFilter);
        }

        public override Object GetTransport() {
            var transportFilter = new TPokerTournamentStatisticsHistoryFilter();
            return InitFilter(baseFilter: transportFilter);
        }

        /// <summary>
        /// Display order of the filter properties by name; the player id set through SetPlayerId is
        /// not among them.
        /// </summary>
        public override String[] GetOrderProperties() {
            return new[] {
                "StartDate",
                "EndDate",
                "Face",
                "PlayerLogin",
                "PlayerNickname",
                "TourneyTypes",
                "Games",
                "BuyInCost",
                "Wallets",
                "Seats",
                "TournamentAttributes",
                "HandAttributes",
                "Tags"
            };
        }

        #region Properties

        /// <summary>
        ///     Фильтр по историям
        /// </summary>
        [FilterCategory]
        [DisplayText(text: "Face")]
        public FaceFilter Face {
            get { return face; }
            set { face = value; }
        }

        #endregion
    }

    /// <summary>
    ///     Дескриптор свойств на форме отчета
    /// </summary>
    internal class PokerTournamentStatisticsHistoryReportPropertiesDescriptor :
        ReportObjectPropertiesDescriptor<PokerTournamentStatisticsHistoryReport> {
        /// <summary>
        /// Binds MoneySingColorFormatter to the Net property, so the Net value of each report row
        /// goes through that formatter.
        /// </summary>
        public override void Configure() {
            WithProperty<Money>(pokerTournamentStatisticsReport => pokerTournamentStatisticsReport.Net)
               .HasColorFormatter<MoneySingColorFormatter>();
        }
    }
}
