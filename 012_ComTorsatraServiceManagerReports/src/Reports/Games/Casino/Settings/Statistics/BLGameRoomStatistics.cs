/*
 * Statistics result for one game room, built like the machine result but without a machine name.
 * The period and rows go to the base class and the room name is copied. The game parameter text is
 * resolved by GUID through the server's DYID_USED_GAME_PARAMETERS dictionary.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class BLGameRoomStatistics : BLStatisticsRecords
    {
        private readonly string roomName;
        /// <summary>
        /// Null when no usedGameParameters came with the transport.
        /// </summary>
        private readonly string parameters;

        protected BLGameRoomStatistics(TGameRoomStatistics transport, IServer server)
            : base(transport.periodFrom, transport.periodTo, transport.records)
        {
            roomName = transport.roomName;

            // The lookup is skipped for a null id, so no dictionary is fetched in that case.
            if (transport.usedGameParameters != null)
            {
                IDictionary<BLBaseGUID, string> dictionaryOfGameParameters = AllDictionaries.Instance.GetDictionary("DYID_USED_GAME_PARAMETERS", server);
                parameters = dictionaryOfGameParameters[new BLBaseGUID(transport.usedGameParameters)];   
            }
        }

        public string RoomName
        {
            get
            {
                return roomName;
            }
        }

        public string Parameters
        {
            get
            {
                return parameters;
            }
        }
    }
}
