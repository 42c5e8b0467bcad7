/*
 * Repeats the TPlayLimit fields rather than inheriting them, and adds an optional last-changed
 * date and the initiator of that change; a field added to one class does not reach the other.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayLimitListItem : TIdentifiableTransportObject
    {
        public TGuid[] client;
        public bool defaultLimit;
        public TGuid[] game;
        public TGuid gameType;
        public DateTime? lastChanged;
        public TInitiator lastChanger;
        public int limit;
        public string name;
        public TPlayerGroupName[] playerGroups;
        public int[] seats;
    }
}
