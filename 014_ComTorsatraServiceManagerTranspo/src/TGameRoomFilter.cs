/*
 * Paged game room filter by creation date, game names, room ids, room name and the game parameters
 * in use.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameRoomFilter : TBaseFilter
    {
        public TDateRange creationDate;
        public string[] gameNames;
        public TGuid[] roomGuids;
        public string roomName;
        public TGuid[] usedGameParameters;
    }
}
