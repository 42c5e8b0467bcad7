/*
 * Holds the codes named empty and fightingKings for the casino game math GUI.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoGameMathGui: TBaseTransportObject
    {
        public int empty;
        public int fightingKings;
    }
}
