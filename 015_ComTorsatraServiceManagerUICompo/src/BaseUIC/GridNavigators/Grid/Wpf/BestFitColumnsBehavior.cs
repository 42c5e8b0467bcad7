/*
 * Fits TableView column widths to their content once for a report grid, either when the grid loads
 * or when its view model first reports added data, unless a saved layout was restored. The
 * DataAdded subscription waits for the first DataContextChanged, because ViewModel casts the
 * grid's current DataContext. Each fitting pass clears ReportGridView.InitCompleted and sets it
 * back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public class BestFitColumnsBehavior : Behavior<GridControl>
	{
		/// <summary>
		/// Floor applied to column MinWidth only while fitting on load: a column with MinWidth 20
		/// is raised to 75 for BestFitColumns, then set back to 20 in the finally block.
		/// </summary>
		private const double MIN_COLUMN_WIDTH = 75;
		/// <summary>
		/// Set once OnDataAdded gets past its column check; after that, Loaded events return
		/// without refitting.
		/// </summary>
		private bool isInitialDataLoaded;
		protected override void OnAttached()
		{
			base.OnAttached();
			GridControl.Loaded += OnGridControlLoaded;
			GridControl.DataContextChanged += OnDataContextChanged;
		}

		protected override void OnDetaching()
		{
			base.OnDetaching();
			ViewModel.DataAdded -= OnDataAdded;
			GridControl.Loaded -= OnGridControlLoaded;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Unhooks itself, so only the first data context gets a DataAdded subscription.
			GridControl.DataContextChanged -= OnDataContextChanged;
			ViewModel.DataAdded += OnDataAdded;
		}

		private void OnGridControlLoaded(object sender, EventArgs e)
		{
			if (isInitialDataLoaded)
			{
				return;
			}
			if(ReportGridView.LayoutRestored)
			{
				return;
			}

			var columnsMinWidth = new Dictionary<string, double>();
			try
			{
				ReportGridView.InitCompleted = false;
				foreach (var gridColumn in Columns)
				{
					if (gridColumn.MinWidth < MIN_COLUMN_WIDTH)
					{
						columnsMinWidth.Add(gridColumn.FieldName, gridColumn.MinWidth);
						gridColumn.MinWidth = MIN_COLUMN_WIDTH;
					}
				}
				BestFitColumns();
			}
			finally
			{
				foreach (var gridColumn in columnsMinWidth)
				{
					Columns[gridColumn.Key].MinWidth = gridColumn.Value;
				}
				columnsMinWidth.Clear();
				ReportGridView.InitCompleted = true;
			}
		}

		private void OnDataAdded()
		{
			// Non-simple view models are fitted only for the first added batch; simple ones stay
			// subscribed and refit on every batch.
			if (!ViewModel.IsSimple)
			{
				ViewModel.DataAdded -= OnDataAdded;
			}
			if(!Columns.Any())
			{
				return;
			}
			// Fits only when Rows is non-null and non-empty and no saved layout was restored.
			if (!(ViewModel.Rows is not { } rows || !rows.Any() || ReportGridView.LayoutRestored))
			{
				try
				{
					ReportGridView.InitCompleted = false;
					BestFitColumns();
				}
				finally
				{
					ReportGridView.InitCompleted = true;
				}
			}
			isInitialDataLoaded = true;
		}

		private void BestFitColumns()
		{
			TableView.BestFitColumns();
		}

		private GridControl GridControl => AssociatedObject;
		private TableView TableView => (TableView) GridControl.View;
		private GridColumnCollection Columns => GridControl.Columns;
		private ReportGridViewModel ViewModel => (ReportGridViewModel)GridControl.DataContext;
		private ReportGridView ReportGridView => (ReportGridView)GridControl.Parent;
	}
}
