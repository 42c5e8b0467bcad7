/*
 * Builds the view and view model pair for the opponents list report. The "NORMAL" view id gets an
 * OpponentsListReportViewModel built from the grid view model and List, bound as the DataContext
 * of a new OpponentsListReportView.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
	public class OpponentsListReportContext : BandedGridReportContext
	{
		protected override (ReportViewModel, UserControl) CreateReportViewModel(string viewId)
		{
			if (viewId == "NORMAL")
			{
				OpponentsListReportViewModel viewModel = new OpponentsListReportViewModel(GetReportGridViewModel(), List);

				return (viewModel, new OpponentsListReportView { DataContext = viewModel });
			}

			// Any other view id falls back to the banded grid base class.
			return base.CreateReportViewModel(viewId);
		}
	}
}
