/*
 * Builds business items from transport remote-system items, converting them eagerly into an array.
 * It also offers a lookup from id to name.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    public class BLRemoteSystemsConfig
    {
        public BLRemoteSystemsConfig(IEnumerable<TRemoteSystemItem> remoteSystems)
        {
            RemoteSystems = remoteSystems.Select(remoteSystem => new BLRemoteSystemItem(remoteSystem)).ToArray();
        }

        public BLRemoteSystemItem[] RemoteSystems { get; }

        /// <summary>
        /// A new dictionary is built on every access. ToDictionary throws if two systems share an
        /// id.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> RemoteSystemNames => RemoteSystems.ToDictionary(system => system.RemoteSystemId, system => system.RemoteSystemName);
    }
}
