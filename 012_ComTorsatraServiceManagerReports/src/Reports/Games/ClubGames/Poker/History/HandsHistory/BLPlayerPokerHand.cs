/*
 * Builds one row of the per-player poker hand history report from a player history transport. The
 * base hand constructor fills the shared hand columns from the embedded hand. This constructor
 * then adds the player's gamer record, money columns, seat position, cards and a captcha flag. The
 * Face, ShortId, Gamer and GamerID properties read the stored gamer record each time they are
 * accessed. GetOrderProperties fixes a column order that mixes hand columns with player columns.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    /// <summary>
    ///     История игры для игрока в покер.
    /// </summary>
    [ClassVersion("1.22")]
    internal class BLPlayerPokerHand : BLPokerHand, IPlayerPokerHand
    {
        /// <summary>
        ///     Игрок - официальные данные
        /// </summary>
        private readonly BLGamer gamer;

        /// <summary>
        ///     Конструктор по умолчанию для сериализации.
        /// </summary>
        protected BLPlayerPokerHand()
        {
        }

        /// <summary>
        ///     Конструктор для заполнения из транспортного объекта.
        /// </summary>
        protected BLPlayerPokerHand(TPlayerHistoryHand playerHistoryHand, IServer server)
            : base(playerHistoryHand.hand, server)
        {
            // The gamer is resolved first because the login link, the nickname and the Face,
            // ShortId, Gamer and GamerID properties all read it.
            gamer = TLConverter.GetGamer(playerHistoryHand.gamer, server);
            Guid = TLConverter.GetGUID(server, playerHistoryHand.guid);
            PlayerLoginLink = new GamerExplorerLink(gamer);
            PlayerNickname = UserHelper.GetNickName(gamer);
            Bet = TLConverter.GetMoney(playerHistoryHand.bet, false);
            Win = TLConverter.GetMoney(playerHistoryHand.win, false);
            GameSessionId = TLConverterBase.GetBaseGUID(playerHistoryHand.gameSessionId);
            PlayerPosition = TLConverter.GetTypesSelector("DYID_PLAYER_POSITION", server, playerHistoryHand.playerPosition);
            AllInCashout = TLConverter.GetMoney(playerHistoryHand.allInCashout, false);
            Net = TLConverter.GetMoney(playerHistoryHand.net, false);
            InitialStack = TLConverter.GetMoney(playerHistoryHand.initialStack, false);
            PocketCards = playerHistoryHand.pocketCards;
            // CombinationCards is assigned only when the transport carries combinations; otherwise
            // it keeps its default.
            if (playerHistoryHand.combinations != null)
            {
                CombinationCards = new CardsCombinationsList(playerHistoryHand.combinations);
            }

            // Must run after PlayerNickname is set, and it relies on the base constructor having
            // filled captchas. A null captcha list gives false; otherwise the flag is true when
            // any captcha's Nickname equals this player's nickname.
            HasCaptcha = captchas != null && captchas.Any(captcha => captcha.Nickname == PlayerNickname);
            // Replaces the HistoryHand the base constructor built from the bare hand with one
            // built from the whole player transport, so the details dialog receives the
            // player-level data.
            HistoryHand = HistoryHand.Create(playerHistoryHand, server);
        }

        /// <summary>
        ///     Лицо
        /// </summary>
        [HeroCategory]
        [DisplayText("Face")]
        [DefaultHidden]
        public string Face => gamer.Face;

        /// <summary>
        ///     Short ID
        /// </summary>
        [HeroCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId => gamer.ShortId;

        /// <summary>
        /// Converted from the player transport in the constructor and read-only afterwards.
        /// </summary>
        public BLBaseGUID GameSessionId { get; }

        /// <summary>
        ///     Логин игрока
        /// </summary>
        public string Gamer => UserHelper.GetLogin(gamer);

        /// <summary>
        ///     Id пользователя
        /// </summary>
        public BLGUID GamerID => gamer?.UserId;

        /// <summary>
        /// Set once in the constructor from the nickname match against the hand's captchas.
        /// </summary>
        public bool HasCaptcha { get; }

        /// <summary>
        ///     Массив свойств-определяет порядок.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            // These names are plain strings rather than nameof, so each must match a property name
            // exactly, inherited ones included. This layout places Face, ShortId, the player link
            // and the nickname after the dates. It lists PlayerRake, JackpotFee and CompPoints
            // rather than the base's Rake, HandJackpotFee and HandCompPoints wrappers.
            return new[]
            {
                "StartDate", //
                "FinishDate", //
                "Face", //
                "ShortId", //
                "PlayerLoginLink", //
                "PlayerNickname", //
                "GameCaption", //
                "Stakes", //
                "TableName", //
                "Currency", //
                "Seats", //
                "Attributes", //
                "MatchNumber", //
                "IconHandNumber", //
                "Players", //
                "Pot", //
                "BoardCards", //
                "PlayerPosition", //
                "InitialStack", //
                "Net", //
                "PocketCards", //
                "CombinationCards", //
                "Bet", //
                "Win", //
                "AllInCashout", //
                "PlayerRake", //
                "JackpotFee", //
                "CompPoints" //
            };
        }
    }
}
