// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.OptionsColumn (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>What a column lets the user do.</summary>
    public class OptionsColumn
    {
        public bool AllowFocus { get; set; } = true;

        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }

        public DevExpress.Utils.DefaultBoolean AllowSort { get; set; }

        public bool AllowMove { get; set; } = true;

        public bool ShowCaption { get; set; } = true;

        public DevExpress.Utils.DefaultBoolean AllowMerge { get; set; }

        public bool AllowSize { get; set; } = true;

        public bool FixedWidth { get; set; }
    }
}
