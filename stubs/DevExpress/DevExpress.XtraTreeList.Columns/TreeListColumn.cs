// Stand-in for the DevExpress type DevExpress.XtraTreeList.Columns.TreeListColumn (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list: the field it shows, caption and place.</summary>
    public class TreeListColumn
    {
        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public bool Visible { get; set; } = true;

        public int VisibleIndex { get; set; }

        public int Width { get; set; } = 75;

        public int MinWidth { get; set; }

        public int AbsoluteIndex { get; internal set; } = -1;

        public System.Windows.Forms.SortOrder SortOrder { get; set; }

        public RepositoryItem ColumnEdit { get; set; }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public FormatInfo Format { get; } = new FormatInfo();

        public void BestFit()
        {
        }

        public SummaryItemType RowFooterSummary { get; set; }

        public string RowFooterSummaryStrFormat { get; set; }

        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
    }
}
