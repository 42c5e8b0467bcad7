/*
 * Saves and restores a report grid's layout as XML. For each column it keeps position, visibility,
 * width, sorting, grouping and summary types, and it also keeps the grid's filter string. Summary
 * types are read from and written back to the ReportGridViewModel rather than the grid control. On
 * restore, stored entries are matched to columns by field name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.StoreLayout;
using DevExpress.Data;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public static class ReportGridStoreLayout
	{
		public static void SaveLayoutToStream(Stream stream, GridControl gridControl, ReportGridViewModel reportGridViewModel)
		{
			var totalSummaries = reportGridViewModel.GetTotalSummaryItemTypes();
			var groupTotalSummaries = reportGridViewModel.GetGroupTotalSummaryItemTypes();
			var gridControlStore = new GridControlStore()
			{
				Columns = gridControl.Columns.Select(gridColumn => GetGridColumnStoreItem(gridColumn, totalSummaries, groupTotalSummaries)).ToArray(),
				FilterString = gridControl.FilterString
			};
			GetSerializer().Serialize(stream, gridControlStore);
		}

		private static GridColumnStoreItem GetGridColumnStoreItem(GridColumn gridColumn, 
			IReadOnlyDictionary<string, SummaryItemType> totalSummaries, 
			IReadOnlyDictionary<string, SummaryItemType> groupTotalSummaries)
		{
			var fieldName = gridColumn.FieldName;
			// ActualWidth records the rendered width, which restore writes back as Width.
			var gridColumnStore = new GridColumnStoreItem()
			{
				FieldName = fieldName,
				VisibleIndex = gridColumn.VisibleIndex,
				Visible = gridColumn.Visible,
				Width = gridColumn.ActualWidth,
				SortOrder = gridColumn.SortOrder,
				SortIndex = gridColumn.SortIndex,
				GroupIndex = gridColumn.GroupIndex
			};
			// A column gets a summary type only when the view model reports one for its field
			// name; otherwise the stored value stays null.
			if (totalSummaries is not null && totalSummaries.ContainsKey(fieldName))
			{
				gridColumnStore.SummaryItemType = totalSummaries[fieldName];
			}
			if (groupTotalSummaries is not null && groupTotalSummaries.ContainsKey(fieldName))
			{
				gridColumnStore.GroupSummaryItemType = groupTotalSummaries[fieldName];
			}
			return gridColumnStore;
		}

		public static void RestoreLayoutFromStream(Stream stream, GridControl gridControl, ReportGridViewModel reportGridViewModel)
		{
			var store = (GridControlStore)GetSerializer().Deserialize(stream);
			var summary = new Dictionary<string, SummaryItemType>();
			var groupSummary = new Dictionary<string, SummaryItemType>();
			// Entries with a blank field name, or naming no current column, are skipped, and grid
			// columns missing from the store keep their current settings.
			foreach (var gridColumnStore in store.Columns)
			{
				var fieldName = gridColumnStore.FieldName;
				if (!string.IsNullOrWhiteSpace(fieldName))
				{
					var column = gridControl.Columns[fieldName];
					if (column is not null)
					{
						column.Width = gridColumnStore.Width;
						column.VisibleIndex = gridColumnStore.VisibleIndex;
						column.Visible = gridColumnStore.Visible;
						column.SortOrder = gridColumnStore.SortOrder;
						column.SortIndex = gridColumnStore.SortIndex;
						column.GroupIndex = gridColumnStore.GroupIndex;
						var summaryItemType = gridColumnStore.SummaryItemType;
						if (summaryItemType is not null)
						{
							summary.Add(fieldName, summaryItemType.Value);
						}
						var groupSummaryItemType = gridColumnStore.GroupSummaryItemType;
						if (groupSummaryItemType is not null)
						{
							groupSummary.Add(fieldName, groupSummaryItemType.Value);
						}
					}
				}
			}
			// The filter is always replaced by the stored string.
			gridControl.FilterString = store.FilterString;
			// The summary setters run only when at least one entry was stored, so a layout without
			// summaries leaves the view model's current summaries as they are.
			if (summary.Any())
			{
				reportGridViewModel.SetTotalSummaryItemTypes(summary);
			}
			if (groupSummary.Any())
			{
				reportGridViewModel.SetGroupTotalSummaryItemTypes(groupSummary);
			}
		}

		private static XmlSerializer GetSerializer()
		{
			// A new serializer is built on each call; save and restore both use the
			// GridControlStore type.
			return new XmlSerializer(typeof(GridControlStore));
		}
	}
}
