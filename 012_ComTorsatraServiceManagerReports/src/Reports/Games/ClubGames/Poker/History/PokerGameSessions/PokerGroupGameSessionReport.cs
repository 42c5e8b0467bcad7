/*
 * Builds a read-only report row for one player's poker table session from a TPokerSession
 * transport record. The transport constructor looks up the session's game in SessionData's games
 * configuration, then turns each transport field into a display value: money through TLConverter,
 * dates and elapsed time, user identity and links, network and device details, and per-session
 * statistics. The game's meta type decides how stakes are shown, and only Poker and ChinesePoker
 * are accepted. Attributes on each property set its category, caption, format and feature key.
 * Player, entity, ban and server data are also exposed through IDataForBunUnbanAction.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
    internal abstract class PokerGroupGameSessionReport : BLReportBase, IDataForBunUnbanAction
    {
        /// <summary>
        /// Leaves every property at its default value; only the transport constructor below fills
        /// them.
        /// </summary>
        protected PokerGroupGameSessionReport() { }

        protected PokerGroupGameSessionReport(TPokerSession transport, IServer server) : base(transport, server)
        {
            // The game entry keyed by the transport's game name supplies the meta type, caption
            // and wallet used in the rest of the constructor.
            BLBaseGame game = SessionData.GamesConfig.GamesDictionary[transport.gameName];

            // GameMetaType is set first because both the table attributes and the stakes switch
            // further down read it.
            GameMetaType = game.GameMetaType;
            // GameType starts as the game caption and is extended only for ChinesePoker, while
            // EnvironmentName keeps the plain caption.
            GameType = game.Caption;

            // WalletId must be assigned before MoneyType, which derives the currency code from it.
            WalletId = game.Wallet;

            EnvironmentName = game.Caption;

            JackpotFee = TLConverter.GetMoney(transport.jackpotFee);
            Bets = TLConverter.GetMoney(transport.bets);
            Win = TLConverter.GetMoney(transport.win);
            WinLoss = TLConverter.GetMoney(transport.winLoss);
            AllInCashout = TLConverter.GetMoney(transport.allInCashout);

            // Raw attribute values are mapped to enum values using Constants.PokerTableAttributes,
            // then wrapped together with the meta type.
            var tableAttributes = new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes)
                .CreateEnumList(transport.attributes);

            Attributes = new PokerTableAttributes(tableAttributes, GameMetaType);

            // With no tags in the transport, ToArray is skipped and BLStrings receives null.
            Tags = new BLStrings(transport.tags?.ToArray());

            BuyIn = TLConverter.GetMoney(transport.buyIn);
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            FinishDate = TLConverterBase.GetDateTime(transport.finishDate);
            // Elapsed time is built directly from milliseconds, so 90000 gives 00:01:30.
            ElapsedTime = TimeSpan.FromMilliseconds(transport.elapsedTimeMillis);
            MoneyType = SessionData.GetWalletCurrencyCode(WalletId);
            PayOff = TLConverter.GetMoney(transport.payOff);
            Rake = TLConverter.GetMoney(transport.rake);

            TableId = new BLBaseGUID(transport.tableId);
            TableName = transport.tableName;
            Comppoints = TLConverter.GetMoney(transport.compPoints);
            ClosingBalance = TLConverter.GetMoney(transport.closingBalance);
            InitialBalance = TLConverter.GetMoney(transport.initialBalance);
            
            // When the transport user cannot be converted, Face, UserLoginLink, PlayerId,
            // PlayerLogin and ShortId keep their defaults.
            var user = TLConverter.GetUser(transport.user, server);
            if (user != null)
            {
                Face = user.Face;
                UserLoginLink = new UserExplorerLink(user, true);
                PlayerId = user.Guid;
                PlayerLogin = user.GetLogin();
                ShortId = user.ShortId;
            }

            // A session counts as closed exactly when the transport carries a finish date, and the
            // Hands branch below uses the same test.
            IsSessionClosed = transport.finishDate.HasValue;

            // BanInfo is built before the nickname value because that value receives it.
            BanInfo = transport.banInfo != null ? new BLBanInfo(transport.banInfo) : null;

            var captcha = TLConverter.GetCaptcha(transport.captcha);

            string nickname = user.GetNickName();
            var thirdPartySoft = TLConverterBase.GetGUIDsList(transport.thirdPartySoft);
            PlayerNickname = new NicknamePlayerAttributesValue(
                nickname,
                BanInfo,
                captcha,
                thirdPartySoft,
                false,
                false, null, transport.hud);
            LoginDeviceIds = StringUtils.GetMultiLineString(transport.loginDeviceIds);
            // Client and operating-system codes are resolved through the named dictionaries on the
            // server into multi-line text.
            Clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, transport.clients);
            OperatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, transport.operatingSystems);
            UserAgents = transport.userAgents;
            IpAddresses = StringUtils.GetMultiLineString(transport.ipAddresses);
            // ViewCaptchaHistoryPokerSessionAction.CheckState returns this flag for the selected
            // row.
            HasCaptcha = captcha != null;
            JackpotName = transport.jackpotName;
            // True only for a positive payout, so a zero payout leaves it false; the properties
            // descriptor reads it to put a JP mark on the Hands cell.
            JackpotPaid = TLConverter.GetDecimal(transport.jackpotPayout) > 0;
            UiReferrer = transport.uiReferrer;

            // Bitwise test of the wallet type's Accountable flag; a flag combination without it
            // yields false.
            var forBets = (SessionData.GetWalletType(game.Wallet).WalletAttribute & WalletAttribute.Accountable) != 0;
            // An open session has no hand count yet, so its Hands value is built from the
            // accountable flag alone.
            if (transport.finishDate.HasValue)
            {
                var handsCount = transport.hands;
                // The count is a link only when the session is not archived, the count is nonzero
                // and the wallet is accountable; for example 12 hands on an archived session show
                // 12 with no link.
                Hands = new NumericLinkValue(handsCount, !transport.archived && handsCount != 0 && forBets);
            }
            else
                Hands = new NumericLinkValue(forBets);

            // Any meta type other than Poker and ChinesePoker throws ArgumentOutOfRangeException,
            // so such sessions cannot become this report.
            switch (GameMetaType)
            {
                case GameMetaType.Poker:
                    // Poker stakes come from the low stake, high stake and ante, resolved against
                    // the game and server.
                    StakesAnte = new PokerStakesAnte(transport.lowStake, transport.highStake, transport.ante, game, server);
                    break;
                case GameMetaType.ChinesePoker:
                    StakesAnte = new PokerStakesAnte(transport.pointScore);

                    // ChinesePoker shows a point score instead of stakes and appends the
                    // fantasy-type item text to GameType after a space.
                    TypesSelector gameTypeSuffix = TLConverter.GetTypesSelector("DYID_OFC_FANTASY_GAME_SUFFIX", server, transport.fantasyType);
                    GameType = $"{GameType} {gameTypeSuffix.GetCurrentItemText}";

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(GameMetaType));
            }

            // Statistics are built from the transport's statistics list by calling Create with the
            // server.
            Statistics = transport.statisticsList.Create(server);
        }
        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        /// <summary>
        /// Totalled in grid summaries, and rendered as HTML by the properties descriptor.
        /// </summary>
        [CommonCategory]
        [DisplayText("Hands")]
        [ShowLinkButton("Hands")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue Hands { get; }

        [CommonCategory]
        [DisplayText("Stakes")]
        public PokerStakesAnte StakesAnte { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink UserLoginLink { get; }

        /// <summary>
        /// SessionId and EntityId both expose the base Guid of this session record.
        /// </summary>
        [CommonCategory]
        [DisplayText("Session ID")]
        public BLBaseGUID SessionId => Guid;

        [CommonCategory]
        [DisplayText("Game")]
        public string GameType { get; }

        [CommonCategory]
        [DisplayText("Wins")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Win { get; }

        [CommonCategory]
        [DisplayText("AiC")]
        [DescriptionText("All-in cashout")]
        [Feature(FeatureKeys.ALL_IN_CASHOUT)]
        public Money AllInCashout { get; }

        [CommonCategory]
        [DisplayText("Win/Loss")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money WinLoss { get; }

        /// <summary>
        /// Tagged with both the bad-beat jackpot and contests feature keys, joined by Or.
        /// </summary>
        [CommonCategory]
        [DisplayText("Jackpot fee")]
        [Feature(FeatureOperator.Or, FeatureKeys.BAD_BEAT_JACKPOT, FeatureKeys.CONTESTS)]
        [EditMaskString(EditMaskKeys.Money)]
        public Money JackpotFee { get; }

        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money Comppoints { get; }

        [CommonCategory]
        [DisplayText("Bets")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Bets { get; }

        [CommonCategory]
        [DisplayText("Buy-in")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money BuyIn { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public string MoneyType { get; }

        [CommonCategory]
        [DisplayText("Payout")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money PayOff { get; }

        [CommonCategory]
        [DisplayText("Attributes")]
        public PokerTableAttributes Attributes { get; }

        [CommonCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags {get;}

        [CommonCategory]
        [DisplayText("Rake")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Rake { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("Name")]
        public string TableName { get; }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money ClosingBalance { get; }

        [CommonCategory]
        [DisplayText("Initial balance")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money InitialBalance { get; }

        [CommonCategory]
        [DisplayText("Nickname")]
        public NicknamePlayerAttributesValue PlayerNickname { get; }
        
        [CommonCategory]
        [DisplayText("Elapsed time")]
        public TimeSpan ElapsedTime { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public bool IsSessionClosed { get; }

        [CommonCategory]
        [DisplayText("IP addresses")]
        [MemoString]
        public string IpAddresses { get; }

        [CommonCategory]
        [DisplayText("Device ID")]
        public string LoginDeviceIds { get; }

        [CommonCategory]
        [DisplayText("Clients")]
        [MemoString]
        public string Clients { get; }

        [CommonCategory]
        [DisplayText("OS")]
        [MemoString]
        public string OperatingSystems { get; }

        [CommonCategory]
        [DisplayText("User agent")]
        [MemoString]
        public string UserAgents { get; }

        [CommonCategory]
        [DisplayText("BBJ")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        public string JackpotName { get; }

        /// <summary>
        /// Carries no display attributes; it only feeds the JP mark the properties descriptor adds
        /// to the Hands cell.
        /// </summary>
        public bool JackpotPaid { get; }

        /// <summary>
        /// Unlike the other properties, this one has a public setter.
        /// </summary>
        [CommonCategory]
        [DisplayText("UI referrer")]
        public string UiReferrer { get; set; }

        [CommonCategory]
        [DisplayText("Statistics")]
        public SessionStatisticsList Statistics { get; }

        public BLBaseGUID TableId { get; }

        public BLBaseGUID WalletId { get; }

        public bool HasCaptcha { get; }

        /// <summary>
        /// Always true for this report.
        /// </summary>
        public bool IsStarted => true;
        public BLBaseGUID PlayerId { get; }

        public BLBaseGUID EntityId => Guid;

        public string EnvironmentName { get; }

        public string PlayerLogin { get; }

        public BLBanInfo BanInfo { get; }

        public GameMetaType GameMetaType { get; }

        /// <summary>
        /// Explicit implementation gives the interface this report's own Server.
        /// </summary>
        IServer IDataForBunUnbanAction.Server => Server;
    }
}
