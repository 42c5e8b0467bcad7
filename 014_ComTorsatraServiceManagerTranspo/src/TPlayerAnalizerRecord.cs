/*
 * Player analyzer row: player, balance, bonus, registration date, suspicion GUIDs, and the public
 * info of a conflicting player.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAnalizerRecord : TIdentifiableTransportObject
    {
        public TMoney? balance;
        public TMoney? bonus;
        public TPublicPlayerInfo? conflictPlayer;
        public TPlayer? player;
        public DateTime? registrationDate;
        public TGuid[]? suspicionsId;
    }
}
