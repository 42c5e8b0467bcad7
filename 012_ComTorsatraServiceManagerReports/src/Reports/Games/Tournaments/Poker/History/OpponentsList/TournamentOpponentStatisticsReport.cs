/*
 * Builds one row of the tournament opponents list from a transport record. It resolves the game
 * type, the currency and the suspicion types, converts the player and opponent info, and keeps
 * four statistics blocks: each of the two players, together and apart. The display columns are
 * read from those blocks, and the ROI differences and collective ROI are computed once in the
 * constructor. Attributes group the columns into ordered categories. The descriptor class at the
 * end binds column descriptors to the Net, ROI, ITM and suspicion properties, and those
 * descriptors read MIN_GAMES_COUNT and MIN_PERCENT_DIFFERENCE from here.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Descriptors;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

// ReSharper disable InconsistentNaming

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    /// <summary>
    ///     Tournament opponents list report: opponent info and statistics of games together and apart.
    /// </summary>
    abstract class TournamentOpponentStatisticsReport : BLReportBase
    {
        /// <summary>
        /// Below this many games together, taken from PlayerTogether.GamesNumber, the Net, ROI and
        /// ITM columns turn gray and show a warning instead of their normal description.
        /// </summary>
        public const long MIN_GAMES_COUNT                  =  20L;
        /// <summary>
        /// Threshold in percentage points for a together-minus-apart ROI difference to be described
        /// and flagged; the text uses a strict comparison and the icon an inclusive one.
        /// </summary>
        public const decimal MIN_PERCENT_DIFFERENCE = 5m;

        /// <summary>
        /// The escaped percent sign is a literal, so the value is not multiplied by 100: 1234.56
        /// shows as 1,234.6% under a culture with comma grouping and a dot decimal.
        /// </summary>
        private const string ITM_FORMAT = "#,0.0\\%";
        /// <summary>
        /// The three sections cover positive, negative and zero values: 12.34 shows as +12.3%, -3
        /// as -3.0% and 0 as 0.0%.
        /// </summary>
        private const string ROI_FORMAT = "+#,0.0\\%;-#,0.0\\%;#,0.0\\%";

        protected TournamentOpponentStatisticsReport() { }

        protected TournamentOpponentStatisticsReport(IServer server)
            : base(server) { }

        /// <summary>
        /// Order matters here: OpponentInfo and PlayerTogether must be assigned before the lines
        /// that read them, and all four statistics blocks must exist before the ROI differences are
        /// taken.
        /// </summary>
        protected TournamentOpponentStatisticsReport(TTournamentOpponentStatistics transport, IServer server)
            : base(transport, server)
        {
            GameType = TLConverter.GetDictionaryValueByKey("DYID_TOURNEY_TYPE", transport.tournamentType, server);

            // The wallet type is turned into a base GUID and looked up in the session data to get
            // the currency code.
            BLBaseGUID walletGuid = transport.walletType.GetBaseGUID();
            Currency = this.SessionData.GetWalletCurrencyCode(walletGuid);

            TournamentOpponentSuspicionsEnumConverter suspicionConverter =
                new TournamentOpponentSuspicionsEnumConverter(Constants.TournamentOpponentSuspicions);
            // A null suspicions collection becomes an empty list, so SuspicionTypes is never null
            // and the suspicion descriptor's empty case applies.
            SuspicionTypes = transport.suspicions
                                      ?.Select(TLConverterBase.GetBaseGUID)
                                      .Select(suspicionConverter.CreateEnum)
                                      .ToList() ??
                             new List<TournamentOpponentSuspicions>();

            PlayerInfo   = OpponentPlayerInfoTransportConverter.Create(transport.player,   server);
            OpponentInfo = OpponentPlayerInfoTransportConverter.Create(transport.opponent, server);

            // The login link, face, nickname and status all come from the opponent's public info;
            // the country title is looked up by the opponent's country id.
            BLPublicPlayerInfo opponentPublic = OpponentInfo.Public;
            OpponentLogin = new PlayerExplorerLink(opponentPublic, true);
            OpponentFace = opponentPublic.Face;
            OpponentNickname = opponentPublic.Nickname;
            OpponentCountry = this.SessionData.Countries[OpponentInfo.CountryId].Title;
            OpponentStatus = new PlayerStatusInfo(opponentPublic.StatusId, opponentPublic.ReactivationDate,
                                                        OpponentInfo.Trusted, this.Constants,
                                                        this.ServerDictionaries);

            PlayerTogether   = TournamentPlayerStatisticsTransportConverter.Create(transport.playerTogether);
            OpponentTogether = TournamentPlayerStatisticsTransportConverter.Create(transport.opponentTogether);
            PlayerApart      = TournamentPlayerStatisticsTransportConverter.Create(transport.playerApart);
            OpponentApart    = TournamentPlayerStatisticsTransportConverter.Create(transport.opponentApart);

            // A null games count becomes 0, and the Games link is active only when the count is
            // above zero.
            long gamesNumber = PlayerTogether.GamesNumber.GetValueOrDefault();
            Games = new NumericLinkValue(gamesNumber, gamesNumber > 0L);

            AvgBuyIn = PlayerTogether.AvgBuyIn;

            HeroNet              =   PlayerTogether.Net;
            HeroItm =  PlayerTogether.Itm;
            // The difference is in percentage points: an ROI of 12.5 together and 4 apart gives
            // 8.5, which the ROI descriptor describes as an increase and flags with the green up
            // icon.
            HeroRoiDiff = PlayerTogether.Roi - PlayerApart.Roi;
            HeroRoi             =   PlayerTogether.Roi;

            OppNet           =   OpponentTogether.Net;
            OppItm = OpponentTogether.Itm;
            OppRoiDiff  = OpponentTogether.Roi - OpponentApart.Roi;
            OppRoi = OpponentTogether.Roi;

            // The collective ROI values are kept as plain decimals from the transport; unlike the
            // per-player ROI, no difference is computed from them here.
            CollectiveRoiTogether   = transport.collectiveRoiTogether.GetDecimal();
            CollectiveRoiApart      = transport.collectiveRoiApart.GetDecimal();
        }

        /// <summary>
        /// Re-declares the base ServerName so that display attributes can be attached; the value is
        /// the base class's.
        /// </summary>
        [EmptyCategory]
        [DisplayText("Server")]
        public string ServerName => base.ServerName;

        [EmptyCategory]
        [DisplayText("Game type")]
        public string GameType { get; }

        [EmptyCategory]
        public string Currency { get; }

        [EmptyCategory]
        public IReadOnlyList<TournamentOpponentSuspicions> SuspicionTypes { get; }

        [OpponentCategory]
        [DisplayText("Login")]
        [ShowLinkButton]
        public ExplorerLink OpponentLogin { get; }

        [OpponentCategory]
        [DisplayText("Face")]
        public string OpponentFace { get; }

        [OpponentCategory]
        [DisplayText("Nickname")]
        public string OpponentNickname { get; }

        [OpponentCategory]
        [DisplayText("Country")]
        public string OpponentCountry { get; }

        [OpponentCategory]
        [DisplayText("Status")]
        public PlayerStatusInfo OpponentStatus { get; }

        [OpponentCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> OpponentAttributes => OpponentInfo.Attributes;

        [GamesTogetherCategory]
        [ShowLinkButton("OPPONENT_TOURNAMENTS")]
        [Sort(false)]
        public NumericLinkValue Games { get; }

        [GamesTogetherCategory]
        [DisplayText("Avg. buy-in")]
        public Money AvgBuyIn { get; }

        [DisplayText("Net")]
        [HeroStatsCategory]
        public Money HeroNet { get; }

        [DisplayText("ITM %")]
        [DisplayFormatString(ITM_FORMAT)]
        [HeroStatsCategory]
        public decimal HeroItm { get; }

        [DisplayText("ROI")]
        [DisplayFormatString(ROI_FORMAT)]
        [HeroStatsCategory]
        public decimal HeroRoi { get; }

        /// <summary>
        /// Carries no display attributes; the ROI descriptor reads it through the function it is
        /// given in the properties descriptor.
        /// </summary>
        public decimal HeroRoiDiff { get; }

        [DisplayText("Net")]
        [OpponentStatsCategory]
        public Money OppNet { get; }

        [DisplayText("ITM %")]
        [DisplayFormatString(ITM_FORMAT)]
        [OpponentStatsCategory]
        public decimal OppItm { get; }

        [DisplayText("ROI")]
        [DisplayFormatString(ROI_FORMAT)]
        [OpponentStatsCategory]
        public decimal OppRoi { get; }

        public decimal OppRoiDiff { get; }

        /// <summary>
        /// Converted player and opponent info; OpponentInfo feeds the opponent columns and
        /// OpponentAttributes.
        /// </summary>
        public OpponentPlayerInfo PlayerInfo { get; }
        public OpponentPlayerInfo OpponentInfo { get; }

        /// <summary>
        /// The statistics blocks behind the column values; PlayerTogether is also what the
        /// games-number check in the descriptors reads.
        /// </summary>
        public TournamentPlayerStatistics PlayerTogether { get; }
        public TournamentPlayerStatistics OpponentTogether { get; }
        public TournamentPlayerStatistics PlayerApart { get; }
        public TournamentPlayerStatistics OpponentApart { get; }
 
        /// <summary>
        /// Each category attribute passes a caption and a number to OrderedCategoryAttribute, and
        /// the subclasses use the numbers 1 and 5 through 9. The empty caption is shared by the
        /// server, game type, currency and suspicion properties.
        /// </summary>
        protected class EmptyCategoryAttribute : OrderedCategoryAttribute
        {
            public EmptyCategoryAttribute()
                : base(string.Empty, 1) { }
        }

        protected class HeroCategoryAttribute : OrderedCategoryAttribute
        {
            public HeroCategoryAttribute()
                : base("Hero", 5) { }
        }

        private class OpponentCategoryAttribute : OrderedCategoryAttribute
        {
            public OpponentCategoryAttribute() :
                base("Opponent info",6) { }
        }

        private class GamesTogetherCategoryAttribute : OrderedCategoryAttribute
        {
            public GamesTogetherCategoryAttribute() :
                base("Games together",7) { }
        }

        private class HeroStatsCategoryAttribute : OrderedCategoryAttribute
        {
            public HeroStatsCategoryAttribute() :
                base("Hero stats (together)",8) { }
        }

        private class OpponentStatsCategoryAttribute : OrderedCategoryAttribute
        {
            public OpponentStatsCategoryAttribute() :
                base("Opponent stats (together)",9) { }
        }

        public decimal CollectiveRoiTogether { get; }

        public decimal CollectiveRoiApart { get; }
        public override string GetCaption() => "Opponents list (tournaments)";
    }

    /// <summary>
    /// Binds the custom descriptors. Both Net columns use the Net formatting, each ROI column gets
    /// a descriptor fed with its own difference, both ITM columns get the ITM descriptor, and the
    /// suspicion list gets its icon descriptor.
    /// </summary>
    class TournamentOpponentStatisticsReportPropertiesDescriptor :
        ReportObjectPropertiesDescriptor<TournamentOpponentStatisticsReport>
    {
        public override void Configure()
        {
            WithProperty(tournamentOpponentStatisticsReport => tournamentOpponentStatisticsReport.HeroNet,
                         new NetPropertyDescriptor());

            WithProperty(tournamentOpponentStatisticsReport => tournamentOpponentStatisticsReport.OppNet,
                         new NetPropertyDescriptor());

            // Passing HeroRoiDiff rather than HeroRoi is what makes the text and the icon reflect
            // the change against playing apart.
            WithProperty(tournamentOpponentStatisticsReport => tournamentOpponentStatisticsReport.HeroRoi,
                         new RoiPropertyDescriptor(report => report.HeroRoiDiff));

            WithProperty(tournamentOpponentStatisticsReport => tournamentOpponentStatisticsReport.OppRoi,
                         new RoiPropertyDescriptor(report => report.OppRoiDiff));

            WithProperty(tournamentOpponentStatisticsReport => tournamentOpponentStatisticsReport.HeroItm,
                         new ItmPropertyDescriptor());

            WithProperty(tournamentOpponentStatisticsReport => tournamentOpponentStatisticsReport.OppItm,
                         new ItmPropertyDescriptor());

            SetPropertyDescriptor(tournamentOpponentStatisticsReport =>
                                      tournamentOpponentStatisticsReport.SuspicionTypes,
                                  new SuspicionTypesPropertyDescriptor());
        }
    }
}
