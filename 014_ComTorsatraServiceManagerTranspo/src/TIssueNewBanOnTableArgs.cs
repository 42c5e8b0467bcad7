/*
 * Arguments to issue new table bans for the given ban guids, with minutes and a message.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    
    public class TIssueNewBanOnTableArgs : TBaseTransportObject {
        public TGuid[] banGuids;
        public string message;
        public int minutes;
        
        public TIssueNewBanOnTableArgs() {
        }
    }
}
