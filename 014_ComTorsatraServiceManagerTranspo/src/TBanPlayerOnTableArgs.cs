/*
 * Arguments to ban players in the given game sessions for a number of minutes, with a message.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    
    public class TBanPlayerOnTableArgs : TBaseTransportObject {
        public TGuid[] gameSessionGuids;
        public string message;
        public int minutes;
        
        public TBanPlayerOnTableArgs() {
        }
    }
}
