/*
 * Represents an OFC poker game that adds nothing to the club game base, whose seat limits and
 * flags come with the common fields.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    internal class BLOFCPokerGame : BLBaseClubGame
    {
        public BLOFCPokerGame(TOFCPokerGame pokerGame, BLGameMetaTypes gameMetaTypes) : base(pokerGame, gameMetaTypes)
        {
        }
    }
}
