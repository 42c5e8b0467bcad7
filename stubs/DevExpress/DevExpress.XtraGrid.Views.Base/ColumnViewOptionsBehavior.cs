// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>What a view lets the user do.</summary>
    public class ColumnViewOptionsBehavior
    {
        public bool AutoPopulateColumns { get; set; } = true;

        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool FieldAutoHeight { get; set; }

        public DevExpress.Utils.DefaultBoolean AllowAddRows { get; set; }

        public DevExpress.Utils.DefaultBoolean AllowDeleteRows { get; set; }

        public bool AutoExpandAllGroups { get; set; }

        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
    }
}
