/*
 * Pairs a player with a blacklist record; both references may be null.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBlackListAnalizerRecord : TIdentifiableTransportObject
    {
        public TBlackListRecord? blackList;
        public TPlayer? player;
    }

}
