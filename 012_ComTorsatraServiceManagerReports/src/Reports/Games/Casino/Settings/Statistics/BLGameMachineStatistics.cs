/*
 * Statistics result for one game machine. The base class keeps the shared period and rows, and
 * this type copies the room and machine names from the transport object. It also resolves the game
 * parameter text by GUID in a dictionary fetched for the given server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class BLGameMachineStatistics : BLStatisticsRecords
    {
        private readonly string roomName;
        /// <summary>
        /// Stays null when the transport carries no usedGameParameters.
        /// </summary>
        private readonly string parameters;
        private readonly string machineName;

        protected BLGameMachineStatistics(TGameMachineStatistics transport, IServer server) :
            base(transport.periodFrom, transport.periodTo, transport.records)
        {
            roomName = transport.roomName;
            machineName = transport.machineName;

            if (transport.usedGameParameters != null)
            {
                IDictionary<BLBaseGUID, string> dictionaryOfGameParameters = AllDictionaries.Instance.GetDictionary(
                    "DYID_USED_GAME_PARAMETERS", server);
                // The transport id is wrapped in a BLBaseGUID to match the dictionary's key type.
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

        public string MachineName
        {
            get
            {
                return machineName;
            }
        }
    }
}
