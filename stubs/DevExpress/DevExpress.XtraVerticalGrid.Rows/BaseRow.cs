// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Rows.BaseRow (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A row of a vertical grid: one field shown for every record.</summary>
    public class BaseRow
    {
        private bool visible = true;

        public string Name { get; set; }

        public RowProperties Properties { get; } = new RowProperties();

        public VGridOptionsRow OptionsRow { get; } = new VGridOptionsRow();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public int Height { get; set; } = 16;

        public bool Enabled { get; set; } = true;

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Grid?.ShowRecords();
            }
        }

        internal VGridControl Grid { get; set; }
    }
}
