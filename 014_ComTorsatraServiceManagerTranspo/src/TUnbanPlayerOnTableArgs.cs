/*
 * Arguments to lift table bans by ban guid, with a comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    
    public class TUnbanPlayerOnTableArgs : TBaseTransportObject {
        public TGuid[] banGuids;
        public string comment;
        
        public TUnbanPlayerOnTableArgs() {
        }
    }
}
