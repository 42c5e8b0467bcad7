/*
 * Picks Chip-prefixed templates for net result, AiC, wasted win, amount, action and balance cells
 * by resource key, and leaves all other cells to the base selector.
 */
using System.Windows;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    internal class ChipCellTemplateSelector : CellTemplateSelector
    {
        /// <summary>
        /// The first matching type test wins. A key that is missing or not a DataTemplate returns
        /// null for that cell without trying the base selector.
        /// </summary>
        protected override DataTemplate SelectTemplate(CellViewModel viewModel, FrameworkElement element)
        {
            if (viewModel is NetResultCellViewModel netResult)
            {
                return element.TryFindResource("ChipNetResultCellTemplate") as DataTemplate;
            }
            if (viewModel is AiCCellViewModel aic)
            {
                return element.TryFindResource("ChipAiCCellTemplate") as DataTemplate;
            }
            if (viewModel is WastedWinCellViewModel wwc)
            {
                return element.TryFindResource("ChipWastedWinCellTemplate") as DataTemplate;
            }
            if (viewModel is AmountCellViewModel amount)
            {
                return element.TryFindResource("ChipAmountCellTemplate") as DataTemplate;
            }
            if (viewModel is ActionCellViewModel actionCell)
            {
                return element.TryFindResource("ChipActionCellTemplate") as DataTemplate;
            }
            if (viewModel is BalanceCellViewModel balanceCell)
            {
                return element.TryFindResource("ChipBalanceCellTemplate") as DataTemplate;
            }

            // Reached only for types not matched above, such as player info or cards cells.
            return base.SelectTemplate(viewModel, element);
        }
    }
}
