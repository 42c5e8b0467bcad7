/*
 * Public view of a player: face, login, nickname, status, and nullable short id and reactivation
 * date, which stay null when absent.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPublicPlayerInfo : TIdentifiableTransportObject
    {
        public string face;
        public string login;
        public string nickname;
        public DateTime? reactivationDate;
        public int? shortId;
        public TGuid status;
    }
}
