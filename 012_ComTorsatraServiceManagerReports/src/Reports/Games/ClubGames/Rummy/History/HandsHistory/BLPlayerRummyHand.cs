/*
 * Extends the rummy hand row with one player's view of it: bet, win, stake plus fee, game session,
 * and whether captcha data exists. The transport constructor reads all of these once from the
 * transport hand. The copy constructor carries over the Guid and the player fields, and
 * GetOrderProperties gives the player-specific column order.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    [ClassVersion("1.11")]
    internal class BLPlayerRummyHand : BLRummyHand
    {

        private readonly Money playerBet;
        private readonly Money playerWin;
        private readonly BLBaseGUID gameSessionId;
        private readonly BLDecimalPair stakeFee;

        protected BLPlayerRummyHand(TRummyHand hand, IServer server)
            : base(hand, server)
        {
            this.playerBet = TLConverter.GetMoney(hand.bet);
            // The second half of the pair is the transport fee, the same fee used by the base
            // class.
            this.stakeFee = TLConverter.GetDecimalPair(
                hand.stake, hand.fee);
            this.playerWin = TLConverter.GetMoney(hand.win);
            // The session id is optional; without it GameSessionId stays null.
            if (hand.gameSessionId != null)
            {
                this.gameSessionId = new BLBaseGUID(hand.gameSessionId);
            }

            // Признак наличия данных о каптче
            BLCaptcha captcha =
                TLConverter.GetCaptcha(hand.playerCaptcha);
            // HasCaptcha only records whether the converter returned captcha data; the captcha
            // itself is not kept.
            this.HasCaptcha = captcha != null;
        }

        /// <summary>
        /// Copies the Guid and the player bet, stake-fee, win and session fields from another
        /// player hand; the parameterless base constructor runs first.
        /// </summary>
        public BLPlayerRummyHand(BLPlayerRummyHand hand)
        {
            Guid = hand.Guid;
            playerBet = hand.playerBet;
            stakeFee = hand.stakeFee;
            playerWin = hand.playerWin;
            if (hand.gameSessionId != null)
            {
                gameSessionId = hand.gameSessionId;
            }
        }

        protected BLPlayerRummyHand()
        {
        }

        /// <summary>
        /// Ставка
        /// </summary>
        [CommonCategory, DisplayText("Player bet"),
         EditMaskString(EditMaskKeys.amountOrEmpty)]
        public Money PlayerBet
        {
            get
            {
                return playerBet;
            }
        }

        /// <summary>
        /// Стейк/Оплата казино
        /// </summary>
        [CommonCategory, DisplayText("Stake + Fee")]
        public BLDecimalPair StakeFee
        {
            get
            {
                return stakeFee;
            }
        }

        /// <summary>
        /// Выигрыш
        /// </summary>
        [CommonCategory, DisplayText("Player win"),
         EditMaskString(EditMaskKeys.amountOrEmpty)]
        public Money PlayerWin
        {
            get
            {
                return playerWin;
            }
        }
        
        public BLBaseGUID GameSessionId
        {
            get
            {
                return gameSessionId;
            }
        }
        
        public bool HasCaptcha { get; }

        /// <summary>
        /// Player rows start with the dates and add PlayerBet and PlayerWin, while GameType, which
        /// the base list puts first, is left out; each entry must match a property name exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                        {
                "StartDate", "EndDate", "Name", "Limit", "StakeFee",
                "HandNumber", "PlayersCount", "PlayerBet", "PlayerWin", "Pot", "Rake", "CompPoints"
            };
        }
    }
}
