/*
 * Code-behind for the detailed hand history window: it hands the view model to the base window,
 * loads the XAML, and refits the grid columns whenever the grid gets a new items source.
 */
using System.Windows.Markup;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    partial class PokerDetailedHandHistoryWindow : BaseWindow, IComponentConnector
    {
        public PokerDetailedHandHistoryWindow(DetailedHandHistoryViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts the grid's view to TableView, so the grid must use a table view for this handler
        /// to work.
        /// </summary>
        private void GridControl_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            ((TableView)((GridControl)sender).View).BestFitColumns();
        }
    }
}
