// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumn (not served here), written from the callers in this tree: called members only.
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a WinForms grid view: the field it shows, caption, format, place and sorting.</summary>
    public class GridColumn
    {
        private bool visible = true;

        public string FieldName { get; set; }

        public string Name { get; set; }

        public string Caption { get; set; }

        public string ToolTip { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && VisibleIndex < 0) VisibleIndex = View?.Columns.Count ?? 0;
                View?.GridControl?.ShowColumns();
            }
        }

        public int VisibleIndex { get; set; }

        public int Width { get; set; } = 75;

        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;

        public ColumnView View { get; internal set; }

        public ColumnSortMode SortMode { get; set; }

        public ColumnSortOrder SortOrder { get; set; }

        public int SortIndex { get; set; } = -1;

        public int GroupIndex { get; set; } = -1;

        public UnboundColumnType UnboundType { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>The editor the column's cells use: its own, else a text editor.</summary>
        public RepositoryItem RealColumnEdit => ColumnEdit ?? (ColumnEdit = new RepositoryItemTextEdit());

        /// <summary>The caption shown: the caption, else the field name.</summary>
        public string GetCaption()
        {
            return string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        }

        /// <summary>The type of the column's values: the unbound type, else the data source property's type.</summary>
        public System.Type ColumnType
        {
            get
            {
                if (UnboundDataType != null) return UnboundDataType;
                var row = View?.RowCount > 0 ? View.GetRow(0) : null;
                return row?.GetType().GetProperty(FieldName ?? string.Empty)?.PropertyType ?? typeof(object);
            }
        }

        public System.Type UnboundDataType { get; set; }

        /// <summary>The field grouping and sorting use instead of <see cref="FieldName"/>.</summary>
        public string FieldNameSortGroup { get; set; }

        public System.Drawing.Image Image
        {
            get { return ImageOptions.Image; }
            set { ImageOptions.Image = value; }
        }

        public System.Drawing.StringAlignment ImageAlignment
        {
            get { return ImageOptions.Alignment; }
            set { ImageOptions.Alignment = value; }
        }

        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();

        /// <summary>The column's first summary, made when missing.</summary>
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem());
                return Summary[0] as GridColumnSummaryItem;
            }
        }

        public int MinWidth { get; set; } = 20;
    }
}
