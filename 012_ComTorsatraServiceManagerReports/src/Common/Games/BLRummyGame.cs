/*
 * Adds a rummy type to the club game fields. The transport's rummyType value is wrapped in a base
 * GUID with 0 as the first argument, as is done for a poker game's type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    internal class BLRummyGame : BLBaseClubGame
    {
        public BLRummyGame(TRummyGame rummyGame, BLGameMetaTypes gameMetaTypes) : base(rummyGame, gameMetaTypes)
        {
            RummyType = new BLBaseGUID(0, rummyGame.rummyType);
        }

        public BLBaseGUID RummyType { get; }
    }
}
