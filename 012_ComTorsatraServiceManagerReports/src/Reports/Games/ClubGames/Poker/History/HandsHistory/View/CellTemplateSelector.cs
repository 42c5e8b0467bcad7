/*
 * Chooses the DataTemplate for a hand-history grid cell from the runtime type of its cell view
 * model. The public override accepts either the view model itself or a DevExpress GridCellData
 * whose Value holds it. It then calls the protected overload, which subclasses override to add
 * their own types before deferring here. Templates come either from two settable properties or
 * from resources looked up by key from the container element.
 */
using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Grid;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    internal abstract class CellTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Returned as is for player info cells, so while it is unset those cells get a null
        /// template.
        /// </summary>
        public DataTemplate PlayerInfoCellTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Returned as is for card combination cells, so while it is unset those cells get a null
        /// template.
        /// </summary>
        public DataTemplate CardCombinationCellTemplate
        {
            get;
            set;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A bare CellViewModel is tried first, then the Value of a GridCellData wrapper. Any
            // other item, or a wrapper whose Value is not a cell view model, leaves viewModel
            // null.
            var viewModel = item as CellViewModel ?? (item as GridCellData)?.Value as CellViewModel;
            var element = container as FrameworkElement;

            // The element is required because every keyed lookup below runs TryFindResource on it,
            // so either missing piece gives null.
            if (viewModel is null || element is null)
            {
                return null;
            }

            return SelectTemplate(viewModel, element);
        }

        /// <summary>
        /// Type tests run in order and the first match wins. For example, a view model that is both
        /// a NotesCellViewModel and a PositionCellViewModel gets NotesCellTemplate. Reordering the
        /// checks can change which template such a cell receives.
        /// </summary>
        protected virtual DataTemplate SelectTemplate(CellViewModel viewModel, FrameworkElement element)
        {
            if (viewModel is PlayerInfoCellViewModel)
            {
                return PlayerInfoCellTemplate;
            }
            if (viewModel is CompPointsCellViewModel compPoints)
            {
                return element.TryFindResource("CompPointsCellTemplate") as DataTemplate;
            }
            if (viewModel is CardCombinationCellViewModel)
            {
                return CardCombinationCellTemplate;
            }
            if (viewModel is CardsCellViewModel)
            {
                return element.TryFindResource("CardsCellTemplate") as DataTemplate;
            }
            if (viewModel is NetPointsCellViewModel netPoints)
            {
                return element.TryFindResource("NetPointsCellTemplate") as DataTemplate;
            }
            if (viewModel is RoundNumberCellViewModel roundNumber)
            {
                return element.TryFindResource("RoundNumberCellTemplate") as DataTemplate;
            }
            if (viewModel is IntegerCellViewModel integer)
            {
                return element.TryFindResource("IntegerCellTemplate") as DataTemplate;
            }
            if (viewModel is NotesCellViewModel notes)
            {
                return element.TryFindResource("NotesCellTemplate") as DataTemplate;
            }
            if (viewModel is PositionCellViewModel position)
            {
                return element.TryFindResource("PositionCellTemplate") as DataTemplate;
            }
            if (viewModel is MultiRowCellViewModel multiRow)
            {
                return element.TryFindResource("MultiRowCellTemplate") as DataTemplate;
            }
            if (viewModel is JackpotWinCellViewModel jackpotWin)
            {
                return element.TryFindResource("JackpotWinCellTemplate") as DataTemplate;
            }

            // Any cell view model not matched above gets the generic CellTemplate. This is null if
            // that key is not found.
            return element.TryFindResource("CellTemplate") as DataTemplate;
        }
    }
}
