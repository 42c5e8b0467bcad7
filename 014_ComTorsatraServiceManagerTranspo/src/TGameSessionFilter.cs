/*
 * Paged game session filter. It covers start and finish date periods, games, faces, rooms,
 * players, login devices, operating systems, clients, coin values, IP address, machine name mask,
 * comment and one session id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameSessionFilter : TBaseFilter
    {
        public TGuid[] availabilityTypes;
        public TGuid[] clients;
        public TMoney[] coinValues;
        public string comment;
        public TDateRange datePeriod;
        public string[] faceNames;
        public TDateRange finishDatePeriod;
        public string[] gameNames;
        public TGuid gameSessionId;
        public string ipAddress;
        /// <summary>
        /// The player criteria use the THistoryGamer wrapper types, not TPlayerLogin or
        /// TGamerLogin.
        /// </summary>
        public THistoryGamerLogin login;
        public TGuid[] loginDeviceIds;
        public string machineNameMask;
        public THistoryGamerNickname nickname;
        public TGuid[] operatingSystems;
        public TGuid[] players;
        public string roomName;
        public THistoryGamerShortId shortId;
    }
}
