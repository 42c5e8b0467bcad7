/*
 * Wizard filter for tournament blocks, adding a decimal buy-in cost range that is created once in
 * the constructor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard
{
    internal class QuickSeatTournamentWizardFilter : QuickSeatWizardBlockFilter
    {
        public QuickSeatTournamentWizardFilter()
        {
            BuyInCost = new RangeQuickSeatFilterItem<decimal>();
        }

        public RangeQuickSeatFilterItem<decimal> BuyInCost { get; }
    }
}
