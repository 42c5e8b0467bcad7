/*
 * Holds the search criteria for the game rooms report and turns them into a TGameRoomFilter for
 * the server: creation date range, selected games, room name and used-settings entries.
 * GetTransport fills the room-specific fields and then passes the transport to InitFilter from the
 * base filter. The class is serializable, has a separate deserialization constructor and is marked
 * for paging.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    class BLGameRoomFilter : BLReportBaseFilter
    {
        private BLDateTimeRange creationDate;
        private MachineLobbyGamesMultiSelector gamesFilter;
        private string roomName;
        /// <summary>
        /// Ties this selector to the same DYID_USED_GAME_PARAMETERS dictionary that the room item
        /// and the wizard use, with is_enumerable set to true.
        /// </summary>
        [DictionarySelector("DYID_USED_GAME_PARAMETERS", is_enumerable: true)]
        private ListSelector usedGameParameters;

        public BLGameRoomFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Passes the serialization data straight to the base constructor and reads nothing itself.
        /// </summary>
        protected BLGameRoomFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLGameRoomFilter()
        {
        }

        public override object GetTransport()
        {
            // The game selector is reduced to an array of game names and the used-settings
            // selector to a GUID array, each by its own conversion.
            TGameRoomFilter transport = new TGameRoomFilter
                {
                    gameNames = gamesFilter.GetGameNames().ToArray(),
                    usedGameParameters = TLConverter.PrepareGUIDArray(usedGameParameters),
                    roomName = TLConverter.PrepareString(roomName),
                    creationDate = TLConverter.PrepareDateRange(creationDate)
                };
            // Runs after the room-specific fields are set, so the base filter receives the filled
            // transport before it is returned.
            InitFilter(transport);
            return transport;
        }

        [FilterCategory]
        [DisplayText("Creation date")]
        public BLDateTimeRange CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public MachineLobbyGamesMultiSelector Game
        {
            get { return gamesFilter; }
            set { gamesFilter = value; }
        }

        [FilterCategory]
        [DisplayText("Room name")]
        [EditMaskString(EditMaskKeys.LongString)]
        public string RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }

        [FilterCategory]
        [DisplayText("Used settings")]
        public ListSelector UsedGameParameters
        {
            get { return usedGameParameters; }
            set { usedGameParameters = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Field order by property name; Game is the property backed by gamesFilter.
            return new[] { "CreationDate", "Game", "RoomName", "UsedGameParameters" };
        }
    }
}
