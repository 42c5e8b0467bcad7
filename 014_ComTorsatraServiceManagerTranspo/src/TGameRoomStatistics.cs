/*
 * Has the same shape as TGameMachineStatistics without the machine and face fields: room identity,
 * game name, optional period bounds and an array of records.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameRoomStatistics : TBaseTransportObject
    {
        public string gameName;
        public DateTime? periodFrom;
        public DateTime? periodTo;
        public TIdentifiableTransportObject[] records;
        public TGuid roomGuid;
        public string roomName;
        public TGuid usedGameParameters;
    }
}
