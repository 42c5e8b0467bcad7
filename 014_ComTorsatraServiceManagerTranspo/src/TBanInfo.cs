/*
 * Flattened ban view using plain strings for initiator, unbanner and nickname, plus message,
 * minutes, status and type guids, and the unban date and comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBanInfo : TIdentifiableTransportObject {
        public System.Nullable<System.DateTime> date;
        public string initiator;
        public string message;
        public System.Nullable<int> minutes;
        public string nickname;
        public TGuid status;
        public TGuid type;
        public string unbanComment;
        public System.Nullable<System.DateTime> unbanDate;
        public string unbanner;

        public TBanInfo() {
        }
    }
}
