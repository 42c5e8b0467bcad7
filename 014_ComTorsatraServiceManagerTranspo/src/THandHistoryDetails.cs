/*
 * Groups hand details as two TTable objects, details and summary, plus a text form, a game string
 * and the chat history.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THandHistoryDetails : TBaseTransportObject
    {
        public TGameChatHistory chatHistory;
        public TTable details;
        public string detailsText;
        public string handGame;
        public TTable summary;
    }
}
