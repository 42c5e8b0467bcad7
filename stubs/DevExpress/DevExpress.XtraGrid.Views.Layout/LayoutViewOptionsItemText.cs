// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Layout.LayoutViewOptionsItemText (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>How field captions are placed on a card.</summary>
    public class LayoutViewOptionsItemText
    {
        public FieldTextAlignMode AlignMode { get; set; }

        public int TextToControlDistance { get; set; } = 5;
    }
}
