/*
 * Holds an optional integer together with whether a player may choose it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard
{
    public class IntFilterItem
    {
        public int? Value { get; set; }

        public bool SelectableByPlayer { get; set; }
    }
}
