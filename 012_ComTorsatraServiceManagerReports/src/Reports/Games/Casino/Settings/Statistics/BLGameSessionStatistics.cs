/*
 * Statistics result for one game session: the base class takes the period and rows, and this type
 * adds only the room and machine names copied from the transport object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class BLGameSessionStatistics : BLStatisticsRecords
    {
        private readonly string roomName;
        private readonly string machineName;

        /// <summary>
        /// Both names are copied exactly as given, null included.
        /// </summary>
        protected BLGameSessionStatistics(TGameSessionStatistics transport, IServer server) :
            base(transport.periodFrom, transport.periodTo, transport.records)
        {
            roomName = transport.roomName;
            machineName = transport.machineName;
        }

        public string RoomName
        {
            get
            {
                return roomName;
            }
        }

        public string MachineName
        {
            get
            {
                return machineName;
            }
        }
    }
}
