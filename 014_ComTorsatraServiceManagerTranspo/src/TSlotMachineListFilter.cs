/*
 * Selects slot machines by machine ids and name mask, room ids and name, game and face names, coin
 * values, status, availability types, used game parameters, creator mask, holder nickname, jackpot
 * name, date period, and nullable activity and test mode flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotMachineListFilter : TBaseFilter
    {
        public bool? activity;
        public TGuid[] availabilityTypes;
        public TMoney[] coinValues;
        public string creatorAccountMask;
        public TDateRange datePeriod;
        public string[] faceNames;
        public string[] gameNames;
        public THistoryGamerNickname holder;
        public string jackpotName;
        public TGuid[] machineGuids;
        public string machineNameMask;
        public TGuid[] roomGuids;
        public string roomName;
        public TGuid[] status;
        public bool? testMode;
        public TGuid[] usedGameParameters;
    }
}
