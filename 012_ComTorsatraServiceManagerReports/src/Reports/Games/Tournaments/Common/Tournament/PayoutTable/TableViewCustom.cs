/*
 * Grid table view that lets listeners veto a change of focused row. A coerce callback on
 * FocusedRowHandle raises FocusedRowChanging with the current and the prospective row data, and a
 * cancelled event keeps the old handle.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable
{
	public class TableViewCustom : TableView
	{
		static TableViewCustom()
		{
			DataViewBase.FocusedRowHandleProperty.OverrideMetadata(typeof(TableViewCustom),
				new FrameworkPropertyMetadata(int.MinValue, null,
					(d, e) => ((TableViewCustom)d).CoerceFocusedRowHandle((int)e)));
		}

		public event EventHandler<EditValueChangingEventArgs> FocusedRowChanging;

		private object CoerceFocusedRowHandle(int value)
		{
			var rowElement = GetRowElementByRowHandle(value);
			object newValue = null;
			// A handle with no row element yields null as the new value, which PayoutTableView
			// treats as a reason to cancel.
			if (rowElement != null)
				newValue = rowElement.DataContext;
			var arg = new EditValueChangingEventArgs(DataControl.CurrentItem, newValue);
			FocusedRowChanging?.Invoke(this, arg);
			return arg.IsCancel ? FocusedRowHandle : value;
		}
	}
}
