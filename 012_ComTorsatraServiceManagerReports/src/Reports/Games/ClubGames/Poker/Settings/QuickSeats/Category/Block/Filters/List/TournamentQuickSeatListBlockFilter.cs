/*
 * Tournament list filter that adds a decimal buy-in cost range. The range is created empty and
 * then filled in place because the property has no setter.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List
{
    internal class TournamentQuickSeatListBlockFilter : QuickSeatListBlockFilter
    {
        public TournamentQuickSeatListBlockFilter()
        {
            TournamentBuyInCost = new Range<decimal>();
        }

        public Range<decimal> TournamentBuyInCost { get; }
    }
}
