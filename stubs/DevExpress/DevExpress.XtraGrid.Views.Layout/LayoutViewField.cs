// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewField (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>The place of a column's value on a card.</summary>
    public class LayoutViewField : LayoutControlItem
    {
        public LayoutViewField(LayoutViewColumn column)
        {
            Column = column;
        }

        public LayoutViewColumn Column { get; }
    }
}
