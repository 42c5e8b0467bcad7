/*
 * Base report row for a poker hand, filled from a history hand transport. The constructor copies
 * the common fields and looks up the game caption, wallet and currency in the session's game
 * config. It then builds HistoryHand for the details dialog and branches on the concrete transport
 * type. Regular poker hands get pot, jackpot fee, stakes and board cards; Chinese poker hands get
 * point-score stakes and a match number. The hand-category wrappers re-expose rake, jackpot fee
 * and comp points, and GetOrderProperties fixes the report's column order.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    /// <summary>
    ///     Раздача в покер.
    /// </summary>
    [ClassVersion("1.20")]
    internal class BLPokerHand : BaseHistoryHandReport
    {
        /// <summary>
        ///     Капчи
        /// </summary>
        protected readonly List<BLCaptcha> captchas;

        /// <summary>
        ///     Конструктор по умолчанию для сериализации.
        /// </summary>
        protected BLPokerHand()
        {
        }

        /// <summary>
        ///     Конструктор для заполнения из транспортного объекта.
        /// </summary>
        protected BLPokerHand(THistoryHand transport, IServer server) : base(transport, server)
        {
            // Game metadata is looked up by the transport's game name; the caption, wallet,
            // currency and attribute meta type all come from this entry.
            var gameMetamoduleInfo = SessionData.GamesConfig.GamesDictionary[transport.gameName];
            GameCaption = gameMetamoduleInfo.Caption;
            WalletId = gameMetamoduleInfo.Wallet;
            // Currency is the short name of the wallet type bound to this game's wallet.
            Currency = SessionData.GetWalletType(WalletId).ShortName;
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            FinishDate = TLConverterBase.GetDateTime(transport.endDate);
            TableName = transport.name;
            Seats = transport.seats;
            // The transport's table attribute codes are turned into an enum list, then grouped
            // according to the game's meta type.
            var list = new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes).CreateEnumList(transport.tableAttributes);
            Attributes = new PokerTableAttributes(list, gameMetamoduleInfo.GameMetaType);
            HandNumber = transport.number;
            Players = transport.playersCount;
            PlayerRake = TLConverter.GetMoney(transport.rake, false);
            CompPoints = TLConverter.GetMoney(transport.compPoints, false);
            TableId = TLConverterBase.GetBaseGUID(transport.tableId);
            // Stays null when the transport has no captchas; BLPlayerPokerHand checks for null
            // before searching it.
            captchas = transport.captchas?.Select(captcha => new BLCaptcha(captcha)).ToList();
            // Must come before the switch, because both branches read Bans, Captchas and
            // PlayerThirdPartySofts from HistoryHand to build the hand-number icon value.
            HistoryHand = HistoryHand.Create(transport, server);
            // Any other transport type matches neither case, so Pot, JackpotFee, Stakes,
            // BoardCards, MatchNumber and IconHandNumber stay unset.
            switch (transport)
            {
                case TPokerHand pokerHand:
                    Pot = TLConverter.GetMoney(pokerHand.pot, false);
                    JackpotFee = TLConverter.GetMoney(pokerHand.jackpotFee, true);
                    Stakes = new PokerStakesAnte(pokerHand.lowStake, pokerHand.highStake, pokerHand.ante, gameMetamoduleInfo, server, pokerHand.boot);
                    BoardCards = pokerHand.boardCards;
                    // The jackpot-win flag is set only for a strictly positive payout; a payout of
                    // zero gives false.
                    var isJackpotWin = TLConverter.GetDecimal(pokerHand.jackpotPayout) > 0;
                    IconHandNumber = new HandPlayerAttributesValue(HandNumber, HistoryHand.Bans, HistoryHand.Captchas, HistoryHand.PlayerThirdPartySofts, null, isJackpotWin);
                    break;
                case TChinesePokerHand chinesePokerHand:
                    // Chinese poker hands always pass false for the jackpot-win flag and get no
                    // pot, jackpot fee or board cards.
                    IconHandNumber = new HandPlayerAttributesValue(HandNumber, HistoryHand.Bans, HistoryHand.Captchas, HistoryHand.PlayerThirdPartySofts, null, false);
                    Stakes = new PokerStakesAnte(chinesePokerHand.pointScore);
                    // Non-positive match numbers become null so the column stays blank. For
                    // example, 0 or -1 gives null, while 42 stays 42.
                    MatchNumber = chinesePokerHand.matchNumber <= 0 ? (long?)null : chinesePokerHand.matchNumber;
                    break;
            }
        }

        /// <summary>
        ///     Конструктор для заполнения из транспортного объекта.
        /// </summary>
        protected BLPokerHand(TPokerHand pokerHand, IServer server) : this((THistoryHand)pokerHand, server)
        {
        }

        /// <summary>
        ///     Конструктор для заполнения из транспортного объекта.
        /// </summary>
        protected BLPokerHand(TChinesePokerHand chinesePokerHand, IServer server) : this((THistoryHand)chinesePokerHand, server)
        {
        }

        /// <summary>
        ///     Номер матча
        /// </summary>
        [MatchCategory]
        [DisplayText("#")]
        [AllowMerge]
        [DisplayFormatString("#########")]
        public long? MatchNumber { get; set; }

        /// <summary>
        ///     Номер раздачи
        /// </summary>
        [HandCategory]
        [DisplayText("#")]
        [FarAlignment]
        public HandPlayerAttributesValue IconHandNumber { get; private set; }

        /// <summary>
        ///     Rake
        /// </summary>
        [HandCategory]
        [DisplayText("Rake")]
        public Money Rake => PlayerRake;

        /// <summary>
        ///     JP fee
        /// </summary>
        [HandCategory]
        [DisplayText("JP fee")]
        public Money HandJackpotFee => JackpotFee;

        /// <summary>
        ///     CP
        /// </summary>
        [HandCategory]
        [DisplayText("CP")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money HandCompPoints => CompPoints;

        /// <summary>
        ///     Детали хода для отображения в диалоге
        /// </summary>
        public HistoryHand HistoryHand { get; protected set; }

        /// <summary>
        ///     Наименование
        /// </summary>
        public override string GetCaption()
        {
            // For HandNumber 1045 the caption is "Hand # 1045".
            return $"Hand # {HandNumber}";
        }

        /// <summary>
        ///     Массив свойств-определяет порядок.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            // Unlike the player layout, this list uses the hand-category wrappers Rake,
            // HandJackpotFee and HandCompPoints.
            return new[]
            {
                nameof(StartDate), //
                nameof(FinishDate), //
                nameof(GameCaption), //
                nameof(Stakes), //
                nameof(TableName), //
                nameof(Currency), //
                nameof(Seats), //
                nameof(Attributes), //
                nameof(MatchNumber), //
                nameof(IconHandNumber), //
                nameof(Players), //
                nameof(Pot), //
                nameof(BoardCards), //
                nameof(Rake), //
                nameof(HandJackpotFee), //
                nameof(HandCompPoints) //
            };
        }
    }
}
