// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Rows.RowProperties (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>What a vertical grid row shows: its caption, field, editor, format and whether it is read-only.</summary>
    public class RowProperties
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        public RepositoryItem RowEdit { get; set; }

        public bool ReadOnly { get; set; }

        public UnboundColumnType UnboundType { get; set; }

        public FormatInfo Format { get; } = new FormatInfo();

        public FormatInfo DisplayFormat => Format;
    }
}
