/*
 * Adds Chinese poker data to the common history hand: match number, point score and the list of
 * disconnection-protected player names. It can be built from a bare hand or from a hand wrapped in
 * a player record.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class ChinesePokerHand : HistoryHand
    {
        /// <summary>
        /// Passing a null player makes the base class take the hand's own guid as Id and leave
        /// Nickname unset.
        /// </summary>
        public ChinesePokerHand(TChinesePokerHand hand, IServer server) : this(hand, null, server)
        {
        }

        public ChinesePokerHand(TChinesePokerHand hand, TPlayerHistoryHand player, IServer server) : base(hand, player, server)
        {
            MatchNumber = hand.matchNumber;
            PointScore = hand.pointScore.GetDecimal();
            DisconnectedPlayers = hand.disconnectionProtectedPlayers;
        }

        public long MatchNumber { get; }
        public decimal PointScore { get; }
        public IReadOnlyList<string> DisconnectedPlayers { get; }
    }
}
