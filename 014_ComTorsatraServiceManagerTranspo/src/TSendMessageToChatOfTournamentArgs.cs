/*
 * Same as the table variant, with an added tournament id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSendMessageToChatOfTournamentArgs : TBaseTransportObject
    {
        public string message;
        public TGuid[] tables;
        public TGuid tournament;
    }
}
