/*
 * Pairs a nickname with an array of software GUIDs.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerThirdPartySoft : TBaseTransportObject
    {
        public string nickname;
        public TGuid[]? soft;
    }

}
