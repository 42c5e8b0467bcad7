/*
 * Wizard filter for table blocks, adding a decimal stakes range created once in the constructor
 * and an optional buy-in multiplier.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard
{
    internal class QuickSeatTableWizardFilter : QuickSeatWizardBlockFilter
    {
        public QuickSeatTableWizardFilter()
        {
            Stakes = new RangeQuickSeatFilterItem<decimal>();
        }

        public RangeQuickSeatFilterItem<decimal> Stakes { get; }

        public int? BuyInMultiplier { get; set; }
    }
}
