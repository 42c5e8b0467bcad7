/*
 * Fits the grid columns to their content whenever the waiting-list grid receives a new items
 * source, so column widths follow the loaded data.
 */
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.WaitingList
{
	/// <summary>
	/// Interaction logic for GameMachineWaitingListWindow.xaml
	/// </summary>
	internal partial class GameMachineWaitingListWindow
	{
		public GameMachineWaitingListWindow(GameMachineWaitingListViewModel viewModel)
			: base(viewModel)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Column fitting only happens when the grid's view is a table view; any other view kind
		/// keeps its own widths.
		/// </summary>
		private void gridControlActivities_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
		{
			if (GridControl.View is TableView tableView)
			{
				tableView.BestFitColumns();
			}
		}
	}
}
