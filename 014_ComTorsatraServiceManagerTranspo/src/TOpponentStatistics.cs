/*
 * Results between a gamer and one opponent: hand count, duration as a long, TMoney won, loss and
 * net, an average flow, notes in each direction, and three arrays of the opponent's group
 * memberships.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentStatistics : TBaseTransportObject
    {
        public TDecimal averageFlow;
        public long duration;
        public TGamer gamer;
        public int hands;
        public TMoney loss;
        public TMoney net;
        public TPublicPlayerInfo opponent;
        public TPlayerNotes opponentOnPlayerNotes;
        public TPlayerGroupName[] opponentPermanentlyExcludedFromGroups;
        public TPlayerGroupName[] opponentPermanentlyIncludedInGroups;
        public TPlayerGroupName[] opponentSimplyIncludedInGroups;
        public TPlayerNotes playerOnOpponentNotes;
        public TMoney won;
    }
}
