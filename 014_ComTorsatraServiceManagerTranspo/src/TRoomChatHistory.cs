/*
 * Named room that wraps an array of per-game chat histories.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRoomChatHistory : TIdentifiableTransportObject
    {
        public TGameChatHistory[] games;
        public string name;
    }
}
