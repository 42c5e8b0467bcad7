/*
 * Tooltip converter for the exclude-attributes option; it only sets the inherited tooltip text,
 * which holds one {0} placeholder.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class QuickSeatWizardExcludeAttributesTooltipConverter : AttributesTooltipConverter
    {
        public QuickSeatWizardExcludeAttributesTooltipConverter() => tooltip = "Only {0} that don't have any of selected attributes will be used";
    }
}
