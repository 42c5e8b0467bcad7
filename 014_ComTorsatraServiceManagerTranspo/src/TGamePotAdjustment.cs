/*
 * Game pot adjustment: amount, date, details and creator, and the place it applies to: face,
 * owner, game session, machine, nullable round number, tournament and its type, and pot GUID and
 * name. Jackpot, money and adjustment type GUIDs classify it.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamePotAdjustment : TIdentifiableTransportObject
    {
        public TMoney? amount;
        public TGamer? creator;
        public DateTime? date;
        public string? details;
        public string? face;
        public TGuid? gameSessionId;
        public TGuid? jackpotType;
        public TGuid? machineId;
        public TGuid? moneyType;
        public TGameOwner? owner;
        public TGuid? potGuid;
        public string? potName;
        public long? roundNumber;
        public TGuid? tournamentGuid;
        public TGuid? tournamentType;
        public TGuid? type;
    }
}
