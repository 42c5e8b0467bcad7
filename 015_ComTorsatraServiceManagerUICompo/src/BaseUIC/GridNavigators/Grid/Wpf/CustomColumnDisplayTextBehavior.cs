/*
 * Rewrites grid display text for IMoney and TimeSpan cell values using the format providers held
 * on each column's ColumnViewModel; other values keep the grid's own text.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public class CustomColumnDisplayTextBehavior : Behavior<GridControl>
	{
		protected override void OnAttached()
		{
			AssociatedObject.CustomColumnDisplayText += OnCustomColumnDisplayText;
		}

		protected override void OnDetaching()
		{
			AssociatedObject.CustomColumnDisplayText -= OnCustomColumnDisplayText;
		}

		private static void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			var columnViewModel = (ColumnViewModel)e.Column.DataContext;
			// Columns whose descriptor has a ValueFormatter keep the grid's text unchanged.
			if (columnViewModel.PropertyDescriptor?.ValueFormatter is not null)
			{
				return;
			}
			var value = e.Value;
			if (value is IMoney money)
			{
				e.DisplayText = money.ToString(columnViewModel.FormatProvider);
			}
			else if (value is TimeSpan timespan)
			{
				// The "{0}" format passes the TimeSpan through the column's
				// TimeSpanFormatProvider.
				e.DisplayText = string.Format(columnViewModel.TimeSpanFormatProvider, "{0}", timespan);
			}
		}
	}
}
