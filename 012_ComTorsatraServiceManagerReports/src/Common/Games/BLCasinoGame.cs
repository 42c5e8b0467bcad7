/*
 * Represents a casino game that has only the common fields the shared game base copies from its
 * transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    internal class BLCasinoGame : BLBaseGame
    {
        public BLCasinoGame(TCasinoGame transport, BLGameMetaTypes gameMetaTypes) : base(transport, gameMetaTypes)
        {
        }
    }
}
