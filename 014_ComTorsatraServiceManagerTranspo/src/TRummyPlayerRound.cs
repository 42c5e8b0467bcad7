/*
 * One player's entry in a round: the points change and total as ints, cards and result as strings,
 * and the turns taken.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyPlayerRound: TBaseTransportObject
    {
        public string finalRemainingCards;
        public string nickname;
        public string playerRoundResult;
        public int pointsChange;
        public int totalPoints;
        public TRummyPlayerTurn[] turns;
    }
}
