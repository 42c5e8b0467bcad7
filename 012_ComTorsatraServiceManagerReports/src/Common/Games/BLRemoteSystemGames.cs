/*
 * Converts a remote system's transport object into its name, its GUID and a dictionary of its
 * games keyed by each game's GUID. Every game is built with the same meta type table.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    public class BLRemoteSystemGames
    {
        public BLRemoteSystemGames(TRemoteSystemGames remoteSystemGames, BLGameMetaTypes gameMetaTypes)
        {
            Name = remoteSystemGames.name;
            Guid = remoteSystemGames.guid.GetBaseGUID();
            // When the transport has no game list, Games stays null rather than empty.
            if (remoteSystemGames.games != null)
            {
                // ToDictionary throws an ArgumentException if two games share a GUID.
                Games = remoteSystemGames.games
                    .Select(tRemoteGame => new BLRemoteGame(tRemoteGame, gameMetaTypes))
                    .ToDictionary(remoteGame => remoteGame.Guid);
            }
        }

        public IDictionary<BLBaseGUID, BLRemoteGame> Games { get; }
        public string Name { get; }
        public BLBaseGUID Guid { get; }
    }
}
