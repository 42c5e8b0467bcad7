// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridView (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Views.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The table view of a grid.</summary>
    public class GridView : ColumnView
    {

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();

        /// <summary>The group row's text pattern.</summary>
        public string GroupFormat { get; set; }

        /// <summary>The number of grouping columns: the columns with a group index.</summary>
        public int GroupCount
        {
            get { return Columns.Count(c => c.GroupIndex >= 0); }
            set
            {
                var grouped = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
                for (var i = value; i < grouped.Count; i++) grouped[i].GroupIndex = -1;
            }
        }

        public event RowCellStyleEventHandler RowCellStyle;

        public event RowStyleEventHandler RowStyle;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;

        public event DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler CustomDrawCell;

        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;

        public event RowHeightEventHandler CalcRowHeight;

        public event RowCellClickEventHandler RowCellClick;

        public event RowClickEventHandler RowClick;

        public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;

        public event CustomMasterRowEventHandler MasterRowExpanded;

        public void ClearGrouping()
        {
            foreach (var column in Columns) column.GroupIndex = -1;
        }

        /// <summary>Sizes the shown columns to their content.</summary>
        public void BestFitColumns()
        {
            if (GridControl == null) return;
            GridControl.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn column in GridControl.Columns)
                if (column.Tag is GridColumn gridColumn) gridColumn.Width = column.Width;
        }

        /// <summary>
        /// The fast flag is ignored in this stub, so each call does the full fit over all cells. In
        /// DevExpress, passing true selects a quicker, less exact width calculation.
        /// </summary>
        public void BestFitColumns(bool fast)
        {
            BestFitColumns();
        }

        /// <summary>What lies at a point of the grid.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { HitPoint = point, RowHandle = DevExpress.XtraGrid.GridControl.InvalidRowHandle };
            if (GridControl == null) return info;
            var hit = GridControl.HitTest(point.X, point.Y);
            info.RowHandle = hit.RowIndex >= 0 ? hit.RowIndex : DevExpress.XtraGrid.GridControl.InvalidRowHandle;
            info.Column = hit.ColumnIndex >= 0 ? GridControl.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            // This stub tells apart only cells, column headers and row headers, and any other
            // place gives None. DevExpress also reports parts such as footers and group rows.
            info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell
                : hit.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column
                : hit.Type == DataGridViewHitTestType.RowHeader ? GridHitTest.RowIndicator : GridHitTest.None;
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        internal void ApplyRowCellStyle(int rowHandle, GridColumn column, DataGridViewCellStyle style)
        {
            if (RowStyle == null && RowCellStyle == null) return;
            var appearance = new AppearanceObject();
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, appearance));
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), appearance));
            if (!appearance.BackColor.IsEmpty) style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) style.Font = appearance.Font;
        }

        internal void RaiseRowClick(int rowHandle, GridColumn column)
        {
            var location = GridControl?.PointToClient(Control.MousePosition) ?? Point.Empty;
            var mouse = new MouseEventArgs(Control.MouseButtons, 1, location.X, location.Y, 0);
            RowClick?.Invoke(this, new RowClickEventArgs(mouse, CalcHitInfo(location)));
            if (column != null) RowCellClick?.Invoke(this, new RowCellClickEventArgs(mouse, rowHandle, column, GetRowCellValue(rowHandle, column)));
        }


        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        /// <summary>The field shown in a row's preview section.</summary>
        public string PreviewFieldName { get; set; }

        private GridView detailView;
        private int detailRowHandle = GridControl.InvalidRowHandle;

        /// <summary>The open detail view of a master row, or null when the row's detail is not open.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            // This stub only ever opens relation 0, so any other relation index gives null.
            // DevExpress can hold an open detail for each relation of a master row.
            return rowHandle == detailRowHandle && relationIndex == 0 ? detailView : null;
        }

        /// <summary>Opens the detail of a master row (a data row whose table has a child relation), or closes
        /// it when open: a view of this view's kind over the row's child rows through the first relation,
        /// shown under the grid; then raises <see cref="MasterRowExpanded"/>. One detail is open at a time.</summary>
        internal void ToggleMasterRow(int rowHandle)
        {
            // Unlike this stub, DevExpress draws the detail inside the grid, directly below its
            // master row, and by default can keep several master rows open together.
            var wasOpen = rowHandle == detailRowHandle;
            CloseDetail();
            var row = GetRow(rowHandle) as System.Data.DataRowView;
            if (wasOpen || row == null || row.Row.Table.ChildRelations.Count == 0) return;
            var children = row.CreateChildView(row.Row.Table.ChildRelations[0]);
            detailView = (GridView)Activator.CreateInstance(GetType());
            detailView.GridControl = new GridControl { Dock = DockStyle.Bottom, Height = GridControl.Height / 2 };
            detailView.GridControl.DataSource = children;
            GridControl.Parent?.Controls.Add(detailView.GridControl);
            detailRowHandle = rowHandle;
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, 0));
        }

        internal void CloseDetail()
        {
            detailView?.GridControl.Dispose();
            detailView = null;
            detailRowHandle = GridControl.InvalidRowHandle;
        }
    }
}
