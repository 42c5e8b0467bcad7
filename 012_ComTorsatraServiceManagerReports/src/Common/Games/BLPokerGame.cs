/*
 * Adds a poker game type and a boost flag to the club game fields, both read from the poker
 * transport object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    internal class BLPokerGame : BLBaseClubGame
    {
        public BLPokerGame(TPokerGame pokerGame, BLGameMetaTypes gameMetaTypes) : base(pokerGame, gameMetaTypes)
        {
            // The transport's pokerGameType value is wrapped in a new base GUID, with 0 as the
            // first constructor argument.
            PokerGameType = new BLBaseGUID(0, pokerGame.pokerGameType);
            Boost = pokerGame.boost;
        }

        public BLBaseGUID PokerGameType { get; }
        public bool Boost { get; }
    }
}
