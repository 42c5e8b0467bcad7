/*
 * Bot list row: persona, status guid, number of open game sessions and personal data as a string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotSummaryInfo : TIdentifiableTransportObject {
        public TBotPersonal botPerson;
        public TGuid botStatus;
        public int openedGameSessions;
        public string personalData;

        public TBotSummaryInfo() {
        }
    }
}
