// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewColumn (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>A column of a layout view, shown on the card by its field.</summary>
    public class LayoutViewColumn : GridColumn
    {
        public LayoutViewColumn()
        {
            LayoutViewField = new LayoutViewField(this);
        }

        public LayoutViewField LayoutViewField { get; }
    }
}
