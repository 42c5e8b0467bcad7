// Stand-in for the DevExpress type DevExpress.Xpf.Grid.DataViewBase (not served here), written from the callers in this tree: called members only.
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Base of the grid's views: the focused row and editing.</summary>
    public class DataViewBase : Control
    {
        public static readonly DependencyProperty FocusedRowHandleProperty =
            DependencyProperty.Register(nameof(FocusedRowHandle), typeof(int), typeof(DataViewBase), new FrameworkPropertyMetadata(0));

        public int FocusedRowHandle
        {
            get { return (int)GetValue(FocusedRowHandleProperty); }
            set { SetValue(FocusedRowHandleProperty, value); }
        }

        public static readonly DependencyProperty AllowEditingProperty =
            DependencyProperty.Register(nameof(AllowEditing), typeof(bool), typeof(DataViewBase));

        public bool AllowEditing
        {
            get { return (bool)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        /// <summary>Posts an edited cell's value at once (a check box's click) instead of on leaving the cell.</summary>
        public bool EnableImmediatePosting { get; set; }

        public Style CellStyle { get; set; }

        public Style RowStyle { get; set; }

        public bool ShowTotalSummary { get; set; }

        /// <summary>Chooses the template of each total summary shown under a column.</summary>
        public System.Windows.Controls.DataTemplateSelector TotalSummaryItemTemplateSelector { get; set; }

        public DataControlBase DataControl { get; internal set; }

        public GridPopupMenu GridMenu { get; } = new GridPopupMenu();

        public MultiSelectMode GetSelectionMode()
        {
            return DataControl?.SelectionMode ?? MultiSelectMode.None;
        }

        public void CommitEditing()
        {
        }

        public FrameworkElement GetCellElementByRowHandleAndColumn(int rowHandle, ColumnBase column)
        {
            return null;
        }

        public FrameworkElement GetRowElementByRowHandle(int rowHandle)
        {
            return null;
        }

        public void ShowPrintPreviewDialog(Window owner)
        {
        }

        /// <summary>Writes the rows' cells as tab-separated lines.</summary>
        public void ExportToXls(string fileName)
        {
            var grid = DataControl as GridControl;
            using (var writer = new StreamWriter(fileName))
            {
                if (grid == null) return;
                for (var row = 0; row < grid.VisibleRowCount; row++)
                {
                    var cells = new string[grid.Columns.Count];
                    for (var column = 0; column < cells.Length; column++)
                        cells[column] = grid.GetCellDisplayText(row, grid.Columns[column]);
                    writer.WriteLine(string.Join("\t", cells));
                }
            }
        }
    }
}
