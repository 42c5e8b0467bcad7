// Stand-in for the DevExpress type DevExpress.XtraGrid.GridControl (not served here), written from the callers in this tree: called members only.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>The WinForms grid: a data grid view showing <see cref="DataSource"/> through its
    /// <see cref="MainView"/>, whose columns choose the fields shown. A row handle is a row's index on screen.</summary>
    public class GridControl : DataGridView, DevExpress.XtraPrinting.IPrintable
    {
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ReadOnly = true;
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (mainView != null && mainView.GridControl != this) mainView.GridControl = this;
                ShowColumns();
            }
        }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                (mainView as Views.Grid.GridView)?.CloseDetail();
                base.DataSource = value;
                PopulateColumns();
                ShowColumns();
            }
        }

        public new string DataMember
        {
            get { return base.DataMember; }
            set
            {
                base.DataMember = value;
                PopulateColumns();
                ShowColumns();
            }
        }

        /// <summary>Binding gives a view without columns one column per field of the bound list.</summary>
        private void PopulateColumns()
        {
            if (!(mainView is ColumnView view) || view.Columns.Count > 0 || !view.OptionsBehavior.AutoPopulateColumns
                || dataSource == null || dataSource is DataSet && string.IsNullOrEmpty(DataMember)) return;
            foreach (System.ComponentModel.PropertyDescriptor field in ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(dataSource, DataMember)))
                if (!typeof(System.Collections.IList).IsAssignableFrom(field.PropertyType)) view.Columns.AddField(field.Name);
        }

        public IDXMenuManager MenuManager { get; set; }

        public ToolTipController ToolTipController { get; set; }

        public void RefreshDataSource()
        {
            var source = dataSource;
            base.DataSource = null;
            base.DataSource = source;
            ShowColumns();
        }

        public BaseView GetViewAt(Point point)
        {
            // This stub gives the main view for any point, unlike DevExpress, whose GetViewAt
            // returns the view under the point, such as an open detail view.
            return mainView;
        }

        /// <summary>Shows the main view's visible columns, in visible-index order.</summary>
        internal void ShowColumns()
        {
            if (!(mainView is ColumnView view) || view.IsUpdating) return;
            Columns.Clear();
            foreach (var column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
            {
                var gridColumn = new DataGridViewTextBoxColumn
                {
                    Name = column.FieldName,
                    DataPropertyName = column.FieldName,
                    HeaderText = column.GetCaption(),
                    ToolTipText = column.ToolTip,
                    Width = column.Width,
                    ReadOnly = column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit || !view.OptionsBehavior.Editable,
                    Tag = column
                };
                if (column.DisplayFormat.FormatType != FormatType.None)
                {
                    gridColumn.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                    gridColumn.DefaultCellStyle.FormatProvider = column.DisplayFormat.Format;
                }
                Columns.Add(gridColumn);
            }
            ReadOnly = !view.OptionsBehavior.Editable || Columns.Cast<DataGridViewColumn>().All(c => c.ReadOnly);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = (Columns.Count > e.ColumnIndex ? Columns[e.ColumnIndex].Tag : null) as Columns.GridColumn;
            (mainView as ColumnView)?.RaiseCellValueChanging(new CellValueChangedEventArgs(e.RowIndex, column, this[e.ColumnIndex, e.RowIndex].Value));
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (e.Column.Tag is Columns.GridColumn column) column.Width = e.Column.Width;
            mainView?.RaiseLayout();
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            if (e.Column.Tag is Columns.GridColumn column) column.VisibleIndex = e.Column.DisplayIndex;
            mainView?.RaiseLayout();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            (mainView as ColumnView)?.OnFocusedRowChanged(CurrentCell?.RowIndex ?? InvalidRowHandle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mainView?.RaiseMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mainView?.RaiseMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mainView?.RaiseMouseMove(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            mainView?.RaiseClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            mainView?.RaiseDoubleClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            mainView?.RaiseKeyDown(e);
            if (!e.Handled) base.OnKeyDown(e);
        }

        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = -2147483648;

        /// <summary>The editors the grid's columns share.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

        /// <summary>The views of the grid (the main view and detail views).</summary>
        public ViewRepository ViewCollection { get; } = new ViewRepository();

        public bool UseDisabledStatePainter { get; set; } = true;

        private int gridUpdateCount;

        public void BeginUpdate()
        {
            gridUpdateCount++;
            SuspendLayout();
        }

        public void EndUpdate()
        {
            if (gridUpdateCount > 0 && --gridUpdateCount == 0)
            {
                ResumeLayout();
                RefreshDataSource();
            }
        }

        /// <summary>Makes the columns now, before the grid is shown.</summary>
        public void ForceInitialize()
        {
            ShowColumns();
        }

        /// <summary>The text of a cell after the view's display-text handlers, and an unbound cell's value.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(mainView is ColumnView view) || !(Columns[e.ColumnIndex].Tag is Columns.GridColumn column)) return;
            if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound) e.Value = view.GetUnboundValue(e.RowIndex, column);
            var text = view.GetRowCellDisplayText(e.RowIndex, column);
            if (text != null) { e.Value = text; e.FormattingApplied = true; }
            if (view is Views.Grid.GridView gridView) gridView.ApplyRowCellStyle(e.RowIndex, column, e.CellStyle);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            (mainView as ColumnView)?.RaiseSelectionChanged(DevExpress.Data.CollectionChangeAction.Refresh, CurrentCell?.RowIndex ?? InvalidRowHandle);
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0 && mainView is Views.Grid.GridView view)
                view.RaiseRowClick(e.RowIndex, e.ColumnIndex >= 0 ? Columns[e.ColumnIndex].Tag as Columns.GridColumn : null);
            if (e.RowIndex >= 0 && mainView is Views.Tile.TileView tileView) tileView.RaiseItemClick(e.RowIndex);
        }

        /// <summary>Double-clicking a master row opens or closes its detail.</summary>
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0) (mainView as Views.Grid.GridView)?.ToggleMasterRow(e.RowIndex);
        }

        protected override void OnRowValidating(DataGridViewCellCancelEventArgs e)
        {
            base.OnRowValidating(e);
            if (mainView is ColumnView view && !view.CanLeaveFocusedRow()) e.Cancel = true;
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            (mainView as ColumnView)?.RaiseRowCountChanged();
        }

        private bool disposing;

        /// <summary>Disposing clears the rows; the view's row count is not changed by that.</summary>
        protected override void Dispose(bool disposing)
        {
            this.disposing = true;
            base.Dispose(disposing);
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            if (!disposing) (mainView as ColumnView)?.RaiseRowCountChanged();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            mainView?.RaiseGotFocus(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            mainView?.RaiseKeyUp(e);
            if (!e.Handled) base.OnKeyUp(e);
        }
    }
}
