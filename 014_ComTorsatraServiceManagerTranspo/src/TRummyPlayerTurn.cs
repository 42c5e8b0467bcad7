/*
 * One turn: its actions and a remainingCards string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyPlayerTurn: TBaseTransportObject
    {
        public TRummyAction[] actions;
        public string remainingCards;
    }
}
