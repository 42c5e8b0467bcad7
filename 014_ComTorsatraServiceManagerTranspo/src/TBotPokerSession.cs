/*
 * Extends TPokerSession with the bot that played the session and its strategy summary.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TBotPokerSession : TPokerSession {
        public TBotPersonal bot;
        public TBotStrategySummaryInfo strategy;
        
        public TBotPokerSession() {
        }
    }
}
