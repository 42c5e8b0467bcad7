/*
 * One change of a player's level, keeping the previous and new level names, a change type, the
 * initiator, a description and an optional date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLevelChange : TIdentifiableTransportObject
    {
        public DateTime? date;
        public string description;
        public TInitiator initiator;
        public TPlayerLevelName level;
        public TPlayer player;
        public TGuid playerLevelChangeType;
        public TPlayerLevelName prevLevel;
    }
}
