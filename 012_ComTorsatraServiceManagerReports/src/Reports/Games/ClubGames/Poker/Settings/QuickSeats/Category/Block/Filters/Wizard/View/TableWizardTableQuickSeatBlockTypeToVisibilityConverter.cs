/*
 * Visibility converter that reports a match only for table wizard block types.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class TableWizardTableQuickSeatBlockTypeToVisibilityConverter : QuickSeatBlockTypeToVisibilityConverter
    {
        protected override bool Check(QuickSeatBlockType quickSeatBlockType) => QuickSeatBlockTypes.IsTableWizardType(quickSeatBlockType);
    }
}
