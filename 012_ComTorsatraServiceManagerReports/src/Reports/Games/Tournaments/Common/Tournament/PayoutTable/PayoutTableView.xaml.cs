/*
 * Code-behind for the payout table grid. It vetoes moving focus to a row when that row is empty or
 * is a time-limited table while the view model has time-limited tables disabled, and it marks
 * mouse-wheel events as handled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable
{
	/// <summary>
	/// Interaction logic for PayoutTableView.xaml
	/// </summary>
	public partial class PayoutTableView : UserControl
	{
		public PayoutTableView()
		{
			InitializeComponent();
		}

		private void MyTableView_OnFocusedRowChanging(object sender, EditValueChangingEventArgs e)
		{
			var rowData = (RowData)e.NewValue;
			if (rowData == null)
			{
				// No row data means there is no target row, so the focus change is cancelled and
				// the current row stays focused.
				e.IsCancel = true;
				return;
			}
			var item = (PayoutTableItemViewModel)rowData.Row;
			var viewModel = (PayoutTablesViewModel)DataContext;
			bool isTimeLimitedPayoutTable = viewModel.IsTimeLimitedPayoutTable(item);
			e.IsCancel = !viewModel.TimeLimitedEnabled & isTimeLimitedPayoutTable;
		}

		private void UIElement_OnMouseWheel(object sender, MouseWheelEventArgs e)
		{
			e.Handled = true;
		}
	}
}
