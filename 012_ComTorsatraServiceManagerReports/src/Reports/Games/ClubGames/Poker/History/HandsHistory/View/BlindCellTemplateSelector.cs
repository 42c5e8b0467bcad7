/*
 * Picks Blind-prefixed templates for net result, AiC, wasted win, amount, action and balance cells
 * by resource key, and leaves all other cells to the base selector.
 */
using System.Windows;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    internal class BlindCellTemplateSelector : CellTemplateSelector
    {
        /// <summary>
        /// Checks run top to bottom and the first match wins. A view model that matches more than
        /// one of these types gets the earliest template in this order.
        /// </summary>
        protected override DataTemplate SelectTemplate(CellViewModel viewModel, FrameworkElement element)
        {
            if (viewModel is NetResultCellViewModel netResult)
            {
                // TryFindResource looks the key up from this element upward. A missing key or a
                // resource that is not a DataTemplate returns null here, and the base fallback is
                // not tried.
                return element.TryFindResource("BlindNetResultCellTemplate") as DataTemplate;
            }
            if (viewModel is AiCCellViewModel aic)
            {
                return element.TryFindResource("BlindAiCCellTemplate") as DataTemplate;
            }
            if (viewModel is WastedWinCellViewModel wwc)
            {
                return element.TryFindResource("BlindWastedWinCellTemplate") as DataTemplate;
            }
            if (viewModel is AmountCellViewModel amount)
            {
                return element.TryFindResource("BlindAmountCellTemplate") as DataTemplate;
            }
            if (viewModel is ActionCellViewModel actionCell)
            {
                return element.TryFindResource("BlindActionCellTemplate") as DataTemplate;
            }
            if (viewModel is BalanceCellViewModel balanceCell)
            {
                return element.TryFindResource("BlindBalanceCellTemplate") as DataTemplate;
            }

            // Only cell types not matched above reach the shared rules, which end in the generic
            // CellTemplate.
            return base.SelectTemplate(viewModel, element);
        }
    }
}
