/*
 * Selects online players by operating system, session client and session types, login devices,
 * remote games, player groups, name fields, short id, nickname, email, login, IP, network names, a
 * game name mask and separate game name lists for poker, Chinese poker, rummy and casino.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersOnlineFilter : TBaseFilter
    {
        public TGuid[] operatingSystems;
        public TGuid[] sessionClientTypes;
        public TGuid[] sessionTypes;
        public TGuid[] remoteGames;
        public TGuid[] loginDeviceIds;
        public string firstName;
        public string fullNameMask;
        public TPlayerGroups playerGroups;
        public TPlayerShortId playerShortId;
        public string ipAddress;
        public string lastName;
        public TPlayerNickname playerNickName;
        public TPlayerEmail playerEmail;
        public TPlayerLogin playerLogin;
        public string[] networkNames;
        public string gameNameMask;
        public string[] pokerGameNames;
        public string[] chinesePokerGameNames;
        public string[] rummyGameNames;
        public string[] casinoGameNames;
    }
}
