/*
 * Holds the result of one remote-game conversion: the constructor that is used decides whether a
 * single game's settings or a remote system's game list is produced.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.Transport
{
    public class RemoteGameSettingsTransportConverter
    {
        public RemoteGameSettingsTransportConverter(TRemoteGameSettings settings, IServer server)
        {
            RemoteGameSettings = settings.Create(server);
        }

        /// <summary>
        /// Each constructor fills only its own property and leaves the other one null.
        /// </summary>
        public RemoteGameSettingsTransportConverter(TExternalRemoteSystemGames transport, IServer server)
        {
            RemoteSystemGames = transport.Create(server);
        }

        public RemoteGameSettings RemoteGameSettings { get; }

        public IReadOnlyList<BLRemoteSystemGames> RemoteSystemGames { get; }
    }
}
