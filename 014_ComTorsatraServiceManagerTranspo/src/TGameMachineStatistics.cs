/*
 * Holds a statistics result for one machine: identifying fields for the machine, its room and its
 * game, an optional reporting period, and an array of records.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameMachineStatistics : TBaseTransportObject
    {
        public string face;
        public string gameName;
        public TGuid machineGuid;
        public string machineName;
        /// <summary>
        /// The period bounds are nullable, so an open-ended period leaves a bound null instead of
        /// holding a default date.
        /// </summary>
        public DateTime? periodFrom;
        public DateTime? periodTo;
        /// <summary>
        /// The array is typed by the identifiable base class, so its elements may be any subclass
        /// and readers must check the runtime type.
        /// </summary>
        public TIdentifiableTransportObject[] records;
        public TGuid roomGuid;
        public string roomName;
        public TGuid usedGameParameters;
    }
}
