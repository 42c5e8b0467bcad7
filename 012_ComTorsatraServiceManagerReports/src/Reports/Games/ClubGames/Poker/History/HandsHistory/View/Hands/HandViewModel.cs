/*
 * Holds one row of the hands history list: either a hand, built from a poker or Chinese poker
 * hand, or a match row, built from a hand and a match number. Both hand constructors go through
 * the private constructor, which derives the flag properties and the player tooltip from the hand
 * and the session's server constants, and each then adds its own fields. The match constructor
 * sets only the hand, the ids and IsMatch, so its flags stay false and Tooltip stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands
{
    internal class HandViewModel : BaseViewModel
    {
        /// <summary>
        /// Chinese poker hands never mark a jackpot and pass their disconnected players list.
        /// MatchId uses the same zero-first form as a match row's Id, so for match number 42 both
        /// hold BLBaseGUID(0, 42).
        /// </summary>
        public HandViewModel(ChinesePokerHand hand, SessionContext sessionContext) : this(hand, false, hand.DisconnectedPlayers, sessionContext)
        {
            MatchNumber = hand.MatchNumber;
            MatchId = new BLBaseGUID(0, hand.MatchNumber);
        }

        public HandViewModel(HistoryHand hand, long matchNumber)
        {
            Hand = hand;
            Id = new BLBaseGUID(0, matchNumber);
            MatchNumber = matchNumber;
            IsMatch = true;
        }

        /// <summary>
        /// Poker hands pass null for disconnected players, so Disconnect is always false here. Only
        /// this constructor sets Pot and FormatProvider.
        /// </summary>
        public HandViewModel(PokerHand hand, SessionContext sessionContext) :
            this(hand, hand.JackpotPaid, null, sessionContext)
        {
            Pot = hand.Pot;
            HasHouseAiCRevenue = hand.HouseAiCRevenue != null;
            FormatProvider = sessionContext.SessionData.ServerFormatProvider;
            HasBombPotMultiplier = hand.BombPotMultiplier != null;
        }


        private HandViewModel(HistoryHand hand, bool jackpot, IReadOnlyList<string> disconnectedPlayers, SessionContext sessionContext)
        {
            Hand = hand;
            Id = hand.Id;
            HandNumber = hand.Number;
            ThirdPartySoft = hand.PlayerThirdPartySofts.Any();
            Jackpot = jackpot;
            BountyJackpot = hand.BountyJackpotWin;
            // Captchas may be null, and the lifted comparison then gives false.
            Captcha = hand.Captchas?.Count > 0;

            var bans = hand.Bans;
            var constants = sessionContext.SessionData.Constants;

            // Bans are split by type: kick-from-tournament bans set Kicked and all others set
            // Banned. A hand holding both kinds sets both flags, and a null list leaves both
            // false.
            Banned = bans != null && bans.Any(ban => !Equals(constants.BanTypes.KickFromTournament, ban.Type));
            Kicked = bans != null && bans.Any(ban => Equals(constants.BanTypes.KickFromTournament, ban.Type));
            Disconnect = disconnectedPlayers != null ? disconnectedPlayers.Count > 0 : false;

            Tooltip = new PlayerTooltipViewModel(jackpot, BountyJackpot, hand.PlayerThirdPartySofts, hand.Captchas, bans, disconnectedPlayers, constants.CaptchaResults, constants.BanTypes, constants.BanStatuses);

            Winners = hand.Winners;
        }

        public Money? Pot { get; }
        public IFormatProvider FormatProvider { get; }

        public BLBaseGUID MatchId { get; }

        public bool IsMatch { get; }

        public long? MatchNumber { get; }

        public long HandNumber { get; }

        public string Winners { get; }

        /// <summary>
        /// Even is the only settable property and no constructor sets it, so callers assign it
        /// after construction.
        /// </summary>
        public bool Even { get; set; }

        public HistoryHand Hand { get; }

        public BLBaseGUID Id { get; }

        public bool ThirdPartySoft { get; }

        public bool Jackpot { get; }

        public bool BountyJackpot { get; }

        public bool SomeJackpot => Jackpot || BountyJackpot;

        public bool Captcha { get; }

        public bool Banned { get; }

        public bool Kicked { get; }

        public bool Disconnect { get; }

        public bool HasHouseAiCRevenue { get; }

        public PlayerTooltipViewModel Tooltip { get; }
        
        public bool HasBombPotMultiplier { get; }
    }
}
