/*
 * Identifiable settings record with a single checkBlackLabel flag, false by default.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBlackLabelSettings : TIdentifiableTransportObject
    {
        public bool checkBlackLabel;
    }

}
