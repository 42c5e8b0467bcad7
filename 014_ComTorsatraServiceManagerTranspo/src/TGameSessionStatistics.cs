/*
 * Holds a statistics result scoped to one gamer on one machine in one room: identifying strings
 * and TGuids, the TGamer, optional period bounds and an array of records typed by the identifiable
 * base class.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameSessionStatistics : TBaseTransportObject
    {
        public string face;
        public string gameName;
        public TGamer gamer;
        public TGuid machineGuid;
        public string machineName;
        public DateTime? periodFrom;
        public DateTime? periodTo;
        public TIdentifiableTransportObject[] records;
        public TGuid roomGuid;
        public string roomName;
    }
}
