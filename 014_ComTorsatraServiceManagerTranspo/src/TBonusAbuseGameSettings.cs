/*
 * Per-game settings keyed by game name; @protected is escaped because protected is a C# keyword,
 * and remoteSystemName sits beside the remote flag.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBonusAbuseGameSettings : TIdentifiableTransportObject
    {
        public string? gameName;
        public bool @protected;
        public bool remote;
        public string? remoteSystemName;
    }

}
