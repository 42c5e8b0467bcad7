// Stand-in for the DevExpress type DevExpress.XtraTreeList.Columns.TreeListOptionsColumn (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>What a tree list column lets the user do.</summary>
    public class TreeListOptionsColumn
    {
        public bool AllowFocus { get; set; } = true;

        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool FixedWidth { get; set; }

        public bool AllowSort { get; set; } = true;

        public bool ShowInCustomizationForm { get; set; } = true;

        public bool AllowMoveToCustomizationForm { get; set; } = true;

        public bool AllowMove { get; set; } = true;

        public bool AllowSize { get; set; } = true;
    }
}
