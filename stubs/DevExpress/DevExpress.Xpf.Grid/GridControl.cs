// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridControl (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The WPF grid: columns, a view, summaries' sorting and master-detail rows.</summary>
    public class GridControl : DataControlBase
    {
        private readonly HashSet<int> expandedMasterRows = new HashSet<int>();
        private DataViewBase view;

        public GridControl()
        {
            View = new TableView();
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public DataViewBase View
        {
            get { return view; }
            set
            {
                view = value;
                if (view != null) view.DataControl = this;
            }
        }

        public GridSortInfoCollection SortInfo { get; } = new GridSortInfoCollection();

        /// <summary>The summaries shown under the grid.</summary>
        public GridSummaryItemCollection TotalSummary { get; } = new GridSummaryItemCollection();

        /// <summary>The summaries shown for each group.</summary>
        public GridSummaryItemCollection GroupSummary { get; } = new GridSummaryItemCollection();

        public DetailDescriptorBase DetailDescriptor { get; set; }

        public event GridSelectionChangedEventHandler SelectionChanged;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public event CopyingToClipboardEventHandler CopyingToClipboard;

        public event CustomColumnSortEventHandler CustomColumnSort;

        /// <summary>The text a cell shows: the field's value of the row.</summary>
        public string GetCellDisplayText(int rowHandle, string fieldName)
        {
            // Unlike DevExpress, which applies the column's display format and raises
            // CustomColumnDisplayText, this stub reads the field by name and returns its ToString,
            // or an empty string for a missing row, field or value.
            var row = GetRow(rowHandle);
            if (row == null || fieldName == null) return string.Empty;
            object value = null;
            if (row is IDictionary<string, object> dictionary) dictionary.TryGetValue(fieldName, out value);
            else value = row.GetType().GetProperty(fieldName)?.GetValue(row);
            return value?.ToString() ?? string.Empty;
        }

        public string GetCellDisplayText(int rowHandle, ColumnBase column)
        {
            return GetCellDisplayText(rowHandle, column?.FieldName);
        }

        public GridControl GetMasterGrid()
        {
            // This stub always returns null, while DevExpress returns the master grid of a detail
            // grid.
            return null;
        }

        public void ExpandMasterRow(int rowHandle)
        {
            expandedMasterRows.Add(rowHandle);
        }

        public void CollapseMasterRow(int rowHandle)
        {
            expandedMasterRows.Remove(rowHandle);
        }

        public DataControlBase GetDetail(int rowHandle)
        {
            return expandedMasterRows.Contains(rowHandle) ? (DetailDescriptor as DataControlDetailDescriptor)?.DataControl : null;
        }

        public bool IsGroupRowExpanded(int rowHandle)
        {
            // This stub always returns true, unlike DevExpress, which reports whether the group
            // row is expanded.
            return true;
        }

        public AutoGenerateColumnsMode AutoGenerateColumns { get; set; } = AutoGenerateColumnsMode.AddNew;

        public static readonly System.Windows.DependencyProperty GroupSummarySourceProperty =
            System.Windows.DependencyProperty.Register(nameof(GroupSummarySource), typeof(System.Collections.IEnumerable), typeof(GridControl));

        /// <summary>The items each generating a group summary through <see cref="GroupSummaryGeneratorTemplate"/>.</summary>
        public System.Collections.IEnumerable GroupSummarySource
        {
            get { return (System.Collections.IEnumerable)GetValue(GroupSummarySourceProperty); }
            set { SetValue(GroupSummarySourceProperty, value); }
        }

        public System.Windows.DataTemplate GroupSummaryGeneratorTemplate { get; set; }
    }
}
