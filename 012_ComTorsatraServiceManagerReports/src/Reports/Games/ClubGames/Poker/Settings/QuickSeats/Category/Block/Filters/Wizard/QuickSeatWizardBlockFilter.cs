/*
 * Base of the wizard filters: a game item holding either one fixed name or a player-selectable
 * list, an integer seat range and a number-of-games item, each created once in the constructor and
 * exposed read-only.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard
{
    internal abstract class QuickSeatWizardBlockFilter : QuickSeatBlockFilter
    {
        protected QuickSeatWizardBlockFilter()
        {
            Game = new QuickSeatFilterItem<string, IReadOnlyList<string>>();
            Seats = new RangeQuickSeatFilterItem<int>();
            NumberOfGames = new IntFilterItem();
        }

        public QuickSeatFilterItem<string, IReadOnlyList<string>> Game { get; }
        public RangeQuickSeatFilterItem<int> Seats { get; }
        public IntFilterItem NumberOfGames { get; }
    }
}
