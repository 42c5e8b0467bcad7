/*
 * Bot list filter by status guids, nickname and a range of open game sessions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    
    public class TBotsFilter : TBaseFilter {
        public TGuid[] botStatuses;
        public string nickname;
        public TIntRange openedGameSessions;
        
        public TBotsFilter() {
        }
    }
}
