/*
 * Identifies a player by login, nickname, face string, user TGuid and user type; shortId is
 * nullable, so it may be absent.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamer : TIdentifiableTransportObject
    {
        public string face;
        public string login;
        public string nickname;
        public int? shortId;
        public TGuid userId;
        public TGuid userType;
    }
}
