/*
 * Holds a user's identity strings, status and type TGuids, and nullable registration date and
 * short id; TAbstractRevenue and others embed it.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUser : TIdentifiableTransportObject
    {
        public string alias;
        public string face;
        public string fullName;
        public string login;
        public string nickName;
        public DateTime? regDate;
        public int? shortId;
        public TGuid status;
        public TGuid type;
    }
}
