/*
 * Player details for a session: the gamer, IP strings, notes, registration date, and three group
 * lists that separate permanent inclusion, permanent exclusion and simple inclusion.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSuspiciousPokerGameSessionGamerInfo: TBaseTransportObject
    {
        public TGamer gamer;
        public string[] ips;
        public TPlayerNotes notes;
        public TPlayerGroupName[] permanentlyExcludedFromGroups;
        public TPlayerGroupName[] permanentlyIncludedInGroups;
        public Nullable<DateTime> regDate;
        public TPlayerGroupName[] simplyIncludedInGroups;
    }
}
