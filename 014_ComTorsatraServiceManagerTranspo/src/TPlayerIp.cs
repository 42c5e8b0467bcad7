/*
 * Activity counts for one IP of a player: logins, failed logins, casino sessions, and sessions,
 * sit-and-gos, tournaments and windfalls for both poker and chinese poker, plus the location and
 * last use.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerIp : TIdentifiableTransportObject
    {
        public int casinoSessions;
        public int chinesePokerSessions;
        public int chinesePokerSitNGos;
        public int chinesePokerTournaments;
        public int chinesePokerWindfalls;
        public int failedLogins;
        public string ip;
        public DateTime? lastUsed;
        public string location;
        public int logins;
        public string playerLogin;
        public int pokerSessions;
        public int pokerSitNGos;
        public int pokerTournaments;
        public int pokerWindfalls;
    }
}
