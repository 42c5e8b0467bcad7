/*
 * Table list filter that adds a decimal stakes range. The range is created empty here and filled
 * in place, since the property has no setter.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List
{
    internal class TableQuickSeatListBlockFilter : QuickSeatListBlockFilter
    {
        public TableQuickSeatListBlockFilter()
        {
            Stakes = new Range<decimal>();
        }

        public Range<decimal> Stakes { get; }
    }
}
