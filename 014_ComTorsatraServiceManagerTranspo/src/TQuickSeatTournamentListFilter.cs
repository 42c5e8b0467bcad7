/*
 * Filter for tournament-list blocks, with buy-in as a TDecimalRange and seats as a TIntRange.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatTournamentListFilter: TQuickSeatBlockFilter
    {
        public TAttributeState[] attributes;
        public TDecimalRange buyInCost;
        public string[] game;
        public TIntRange seats;
        public string tag;
    }
}
