/*
 * Holds a generic filter that is in one of two modes: selectable by the player, using a From–To
 * range, or fixed at one optional value. Each setter switches the mode and clears the other mode's
 * data, so SelectableByPlayer tells which of the two is meaningful.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard
{
    public class RangeQuickSeatFilterItem<T> where T : struct, IComparable
    {
        private readonly Range<T> range;

        public RangeQuickSeatFilterItem()
        {
            range = new Range<T>();
        }

        public T SelectableFrom => range.From;

        public T SelectableTo => range.To;

        public T? NotSelectable { get; private set; }

        public void SetSelectable(T from, T to)
        {
            range.SetFromTo(from, to);

            SelectableByPlayer = true;
            NotSelectable = null;
        }
        
        public void SetNotSelectable(T? value)
        {
            NotSelectable = value;
            SelectableByPlayer = false;
            // Resetting to default(T) makes SelectableFrom and SelectableTo read as zero for
            // numeric T while the item is not selectable.
            range.SetFromTo(default, default);
        }

        public bool SelectableByPlayer { get; private set; }
    }
}
