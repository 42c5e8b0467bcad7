/*
 * Names a chat history and holds its array of chat messages.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameChatHistory : TIdentifiableTransportObject
    {
        public TChatMessage[] messages;
        public string name;
    }
}
