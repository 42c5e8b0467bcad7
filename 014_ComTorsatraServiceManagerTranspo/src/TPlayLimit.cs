/*
 * A named integer limit scoped by arrays of clients, games, seats and player groups plus a game
 * type, with a flag marking the default limit.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayLimit : TIdentifiableTransportObject
    {
        public TGuid[] client;
        public bool defaultLimit;
        public TGuid[] game;
        public TGuid gameType;
        public int limit;
        public string name;
        public TPlayerGroupName[] playerGroups;
        public int[] seats;
    }
}
