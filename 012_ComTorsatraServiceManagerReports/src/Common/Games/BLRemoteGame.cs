/*
 * Represents a game from a remote system, and adds a casino flag copied from the transport object
 * to the common game fields.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    public class BLRemoteGame : BLBaseGame
    {
        public BLRemoteGame(TRemoteGame remoteGame, BLGameMetaTypes gameMetaTypes) : base(remoteGame, gameMetaTypes)
        {
            Casino = remoteGame.casino;
        }

        public bool Casino { get; }
    }
}
