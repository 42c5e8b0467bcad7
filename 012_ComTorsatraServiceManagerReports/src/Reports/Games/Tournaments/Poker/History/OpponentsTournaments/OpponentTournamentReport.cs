/*
 * Turns one TOpponentTournament transport record into a read-only report row that pairs a
 * tournament's details with the figures of two players, the hero and an opponent. The transport
 * constructor fills every property: dictionary lookups turn type, status and attributes into text,
 * and the session's games configuration supplies the game.
 * OpponentTournamentPlayerTransportConverter turns each player block into an
 * OpponentTournamentPlayer, whose values are copied column by column. Three nested category
 * attributes group the columns, and GetOrderProperties fixes their sequence. The parameterless and
 * server-only constructors leave every property at its default.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments.Transport;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    [ClassVersion("1.1")]
    class OpponentTournamentReport : BLReportBase
    {
        #region Nested Classes
        /// <summary>
        /// Groups the tournament columns. The category name and the number 6 go to
        /// OrderedCategoryAttribute; the hero and opponent groups below use 7 and 8.
        /// </summary>
        private class TournamentInfoCategoryAttribute : OrderedCategoryAttribute
        {
            #region Constructors
            public TournamentInfoCategoryAttribute() : base("Tournament information", 6)
            {
            }
            #endregion
        }

        private class HeroCategoryAttribute : OrderedCategoryAttribute
        {
            #region Constructors
            public HeroCategoryAttribute() : base("Hero", 7)
            {
            }
            #endregion
        }

        private class OpponentCategoryAttribute : OrderedCategoryAttribute
        {
            #region Constructors
            public OpponentCategoryAttribute() : base("Opponent", 8)
            {
            }
            #endregion
        }
        #endregion

        #region Properties

        /// <summary>
        /// Every property of this class is get-only, so only a constructor can assign it, and only
        /// the transport constructor does.
        /// </summary>
        [TournamentInfoCategory]
        [DisplayText("Tournament ID")]
        public BLBaseGUID TournamentId
        {
            get;
        }

        [TournamentInfoCategory]
        [DisplayText("Setting ID")]
        public BLBaseGUID SettingId
        {
            get;
        }

        [TournamentInfoCategory]
        [DisplayText("Start date")]
        public System.DateTime StartDate
        {
            get;
        }

        [TournamentInfoCategory]
        [DisplayText("Finish date")]
        public System.DateTime FinishDate
        {
            get;
        }

        /// <summary>
        /// TourneyTypeId, TournamentName, WalletId, HeroId, OpponentId and GameMetaType have no
        /// display attributes and are missing from GetOrderProperties. They hold raw values behind
        /// displayed ones, such as the type GUID that picks the link class.
        /// </summary>
        public BLBaseGUID TourneyTypeId
        {
            get;
        }

        [TournamentInfoCategory]
        [DisplayText("Type")]
        public string TourneyType
        {
            get;
        }

        public string TournamentName
        {
            get;
        }

        /// <summary>
        /// Stays null for any tournament type other than the three the constructor checks.
        /// </summary>
        [TournamentInfoCategory]
        [DisplayText("Name")]
        [ShowLinkButton]
        public ExplorerLink TournamentNameLink
        {
            get;
        }

        [TournamentInfoCategory]
        public string Series
        {
            get;
        }

        [TournamentInfoCategory]
        public string Game
        {
            get;
        }

        [TournamentInfoCategory]
        public string Attributes
        {
            get;
        }

        [TournamentInfoCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags
        {
            get;
        }

        [TournamentInfoCategory]
        public int Players
        {
            get;
        }

        [TournamentInfoCategory]
        public int Entries
        {
            get;
        }

        [TournamentInfoCategory]
        public string Status
        {
            get;
        }

        [TournamentInfoCategory]
        public string Currency
        {
            get;
        }

        public BLBaseGUID WalletId
        {
            get;
        }

        [TournamentInfoCategory]
        public Money Overlay
        {
            get;
        }

        /// <summary>
        /// ViewOpponentTournamentHandHistoryAction reads this and enables hand-history viewing only
        /// when it is above zero.
        /// </summary>
        [HeroCategory]
        [DisplayText("Hands with Opp.")]
        public long HeroHands
        {
            get;
        }

        [HeroCategory]
        [DisplayText("Login")]
        [ShowLinkButton]
        public ExplorerLink HeroLogin
        {
            get;
        }

        [HeroCategory]
        [DisplayText("Nickname")]
        public string HeroNickname
        {
            get;
        }

        /// <summary>
        /// Kept as a string rather than an int because the player's whole Places list is joined
        /// into it.
        /// </summary>
        [HeroCategory]
        [DisplayText("Place")]
        public string HeroPlace
        {
            get;
        }

        [HeroCategory]
        [DisplayText("Contribution")]
        public Money HeroContribution
        {
            get;
        }

        [HeroCategory]
        [DisplayText("Prize")]
        public Money HeroPrize
        {
            get;
        }

        [HeroCategory]
        [DisplayText("Net")]
        public Money HeroNet
        {
            get;
        }

        [HeroCategory]
        [DisplayText("Fee")]
        public Money HeroFee
        {
            get;
        }

        [HeroCategory]
        [DisplayText("Status")]
        [MemoString]
        public string HeroStatus
        {
            get;
        }

        [HeroCategory]
        [DisplayText("IP address")]
        [MemoString]
        public string HeroIpAddress
        {
            get;
        }

        [HeroCategory]
        [DisplayText("Client")]
        [MemoString]
        public string HeroClient
        {
            get;
        }

        [HeroCategory]
        [DisplayText("OS")]
        [MemoString]
        public string HeroOs
        {
            get;
        }

        public BLBaseGUID HeroId
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Hands with Opp.")]
        public long OpponentHands
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Login")]
        [ShowLinkButton]
        public ExplorerLink OpponentLogin
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Nickname")]
        public string OpponentNickname
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Place")]
        public string OpponentPlace
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Contribution")]
        public Money OpponentContribution
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Prize")]
        public Money OpponentPrize
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Net")]
        public Money OpponentNet
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Fee")]
        public Money OpponentFee
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Status")]
        [MemoString]
        public string OpponentStatus
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("IP address")]
        [MemoString]
        public string OpponentIpAddress
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("Client")]
        [MemoString]
        public string OpponentClient
        {
            get;
        }

        [OpponentCategory]
        [DisplayText("OS")]
        [MemoString]
        public string OpponentOs
        {
            get;
        }

        public BLBaseGUID OpponentId
        {
            get;
        }

        public GameMetaType GameMetaType
        {
            get;
        }
        #endregion

        #region Constructors
        public OpponentTournamentReport()
        {
        }

        public OpponentTournamentReport(IServer server) : base(server)
        {
        }

        /// <summary>
        /// The base constructor runs first with the transport and sets the inherited Guid. That
        /// value becomes TournamentId and the ID inside each tournament link.
        /// </summary>
        public OpponentTournamentReport(TOpponentTournament transport, IServer server) : base(transport, server)
        {
            TournamentId = Guid;

            SettingId = TLConverterBase.GetBaseGUID(transport.settingId);

            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            FinishDate = TLConverterBase.GetDateTime(transport.finishDate);

            TourneyTypeId = TLConverterBase.GetBaseGUID(transport.tournamentType);
            // The display text comes from the DYID_TOURNEY_TYPE dictionary, keyed by the raw
            // transport value. The GUID form is kept separately in TourneyTypeId for the link
            // choice below.
            TourneyType = TLConverter.GetDictionaryValueByKey("DYID_TOURNEY_TYPE", transport.tournamentType, server);

            TournamentName = transport.name;
            // Regular, SitAndGo and Windfall tournaments each get their own explorer link class.
            // Any other type leaves TournamentNameLink null.
            if (TourneyTypeId.Equals(Constants.TourneyTypes.Regular))
            {
                TournamentNameLink = new TournamentExplorerLink(Guid, TournamentName);
            }
            else if (TourneyTypeId.Equals(Constants.TourneyTypes.SitAndGo))
            {
                TournamentNameLink = new SitNGoExplorerLink(Guid, TournamentName);
            }
            else if (TourneyTypeId.Equals(Constants.TourneyTypes.Windfall))
            {
                TournamentNameLink = new PokerWindfallExplorerLink(Guid, TournamentName);
            }
            Series = transport.seriesName;

            BLBaseGUID gameId = TLConverterBase.GetBaseGUID(transport.game);
            // Single throws InvalidOperationException when no configured game, or more than one,
            // has this GUID. The games configuration must therefore contain the transport's game
            // exactly once.
            BLBaseGame game = SessionData.GamesConfig.GamesDictionary.Values.Single(g => g.Guid.Equals(gameId));
            Game = game.Caption;
            GameMetaType = game.GameMetaType;

            Attributes = DictionaryUtils.GetCommaSeparatedString("DYID_TOURNAMENT_ATTRIBUTES", server, transport.attributes);

            // When the transport has no tag list, the null-conditional passes a null array to
            // BLStrings.
            Tags = new BLStrings(transport.tournamentTags?.ToArray());

            Players = transport.players;
            Entries = transport.entries;

            Status = TLConverter.GetDictionaryValueByKey("DYID_TOURNAMENT_STATUS", transport.status, server);

            WalletId = TLConverterBase.GetBaseGUID(transport.walletType);
            // The currency is derived from the wallet GUID through the session, not read from the
            // transport.
            Currency = SessionData.GetWalletCurrencyCode(WalletId);

            Overlay = TLConverter.GetMoney(transport.overlay);

            // Hero
            OpponentTournamentPlayer hero = OpponentTournamentPlayerTransportConverter.Create(transport.player, server);

            // HeroHands and OpponentHands both read transport.handsNumber, so the two columns
            // always show the same count.
            HeroHands = transport.handsNumber;
            // hero.Info, Places and Ips are dereferenced without checks, so the converter has to
            // return them non-null.
            HeroLogin = new PlayerExplorerLink(hero.Info);
            HeroNickname = hero.Info.Nickname;
            // Places is a list, so a player with places 12 and 4 gets both values in one
            // comma-separated string.
            HeroPlace = StringUtils.GetCommaSeparatedString(hero.Places.ToList());
            HeroContribution = hero.Contribution;
            HeroPrize = hero.Prize;
            HeroNet = hero.Net;
            HeroFee = hero.Fee;
            HeroStatus = hero.Statuses;
            // Only the Ip of each OpponentIp is kept, one address per line.
            HeroIpAddress = StringUtils.GetMultiLineString(hero.Ips.Select(ip => ip.Ip).ToList());
            HeroClient = hero.Clients;
            HeroOs = hero.OperatingSystems;
            // Id comes from Entity, the base class of OpponentTournamentPlayer.
            HeroId = hero.Id;

            // Opponent
            OpponentTournamentPlayer opponent = OpponentTournamentPlayerTransportConverter.Create(transport.opponent, server);

            // The opponent side repeats the hero side line for line, built from transport.opponent
            // instead of transport.player.
            OpponentHands = transport.handsNumber;
            OpponentLogin = new PlayerExplorerLink(opponent.Info);
            OpponentNickname = opponent.Info.Nickname;
            OpponentPlace = StringUtils.GetCommaSeparatedString(opponent.Places.ToList());
            OpponentContribution = opponent.Contribution;
            OpponentPrize = opponent.Prize;
            OpponentNet = opponent.Net;
            OpponentFee = opponent.Fee;
            OpponentStatus = opponent.Statuses;
            OpponentIpAddress = StringUtils.GetMultiLineString(opponent.Ips.Select(ip => ip.Ip).ToList());
            OpponentClient = opponent.Clients;
            OpponentOs = opponent.OperatingSystems;
            OpponentId = opponent.Id;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// The caption is fixed, and PlayerOpponentTournamentReport inherits it unchanged.
        /// </summary>
        public override string GetCaption()
        {
            return "Opponents' tournaments";
        }

        /// <summary>
        /// Lists 39 columns: the 15 tournament columns, then 12 hero columns and 12 opponent
        /// columns. The ID and helper properties are left out.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "TournamentId", "SettingId", "StartDate", "FinishDate", "TourneyType", "TournamentNameLink", "Series", "Game", "Attributes", "Tags", "Players", "Entries", "Status", "Currency", "Overlay", "HeroHands", "HeroLogin", "HeroNickname", "HeroPlace", "HeroContribution", "HeroPrize", "HeroNet", "HeroFee", "HeroStatus", "HeroIpAddress", "HeroClient", "HeroOs", "OpponentHands", "OpponentLogin", "OpponentNickname", "OpponentPlace", "OpponentContribution", "OpponentPrize", "OpponentNet", "OpponentFee", "OpponentStatus", "OpponentIpAddress", "OpponentClient", "OpponentOs" };
        }
        #endregion
    }
}
