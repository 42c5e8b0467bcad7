/*
 * One player's membership in a clan, with both clan and player identity, the member's role, status
 * and balance, and join and quit dates that can be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanMember : TIdentifiableTransportObject
    {
        public TMoney balance;
        public TGuid clanGuid;
        public string clanName;
        public int clanShortId;
        public TGuid clanStatus;
        public string face;
        public System.DateTime? joinDate;
        public TGuid playerGuid;
        public string playerLogin;
        public System.DateTime? quitDate;
        public TGuid role;
        /// <summary>
        /// This shortId is a separate field from clanShortId above.
        /// </summary>
        public int shortId;
        public TGuid status;
    }
}
