/*
 * Ban on a player at a table or in a tournament: issuing and canceling initiators, admin message
 * and canceling comment, duration in minutes, ban and unban dates, status and type guids, game
 * session and meta type, table and tournament caption, and a boost flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBan : TIdentifiableTransportObject {
        public string adminMessage;
        public System.Nullable<System.DateTime> banDate;
        /// <summary>
        /// Nullable, so a ban can be sent with no minute count rather than zero.
        /// </summary>
        public System.Nullable<int> banMinutes;
        public bool boost;
        public string cancelingComment;
        public TInitiator cancelingInitiator;
        public TGuid gameMetaType;
        public TGuid gameSessionGuid;
        public TInitiator initiator;
        public TPublicPlayerInfo player;
        public TGuid status;
        public TGuid tableGuid;
        public string tableName;
        public TTournamentCaptionData tournamentCaption;
        public TGuid type;
        public System.Nullable<System.DateTime> unbanDate;

        public TBan() {
        }
    }
}
