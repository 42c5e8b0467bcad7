/*
 * Tooltip converter for the include-attributes option; it only sets the inherited tooltip text,
 * which holds one {0} placeholder.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class QuickSeatWizardIncludeAttributesTooltipConverter : AttributesTooltipConverter
    {
        public QuickSeatWizardIncludeAttributesTooltipConverter() => tooltip = "Only {0} that have all selected attributes will be used";

    }
}
