/*
 * A master-detail report view whose override hands the base class the control's ReportGridView
 * member as its report grid.
 */
using System.Windows.Controls;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base.MasterDetail;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View
{
	public partial class OpponentsListReportView : MasterDetailReportView
	{
		public OpponentsListReportView()
		{
			InitializeComponent();
		}

		protected override ReportGridView GetReportGridView()
		{
			return ReportGridView;
		}
	}
}
