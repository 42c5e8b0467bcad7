// Stand-in for the DevExpress type DevExpress.Xpf.Grid.CardView (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A WPF grid view showing rows as cards, with row drag and drop.</summary>
    public class CardView : GridViewBase
    {
        public bool AllowDragDrop { get; set; }

        public event DragRecordOverEventHandler DragRecordOver;

        public event DropRecordEventHandler DropRecord;

        public event StartRecordDragEventHandler StartRecordDrag;

        public event CompleteRecordDragDropEventHandler CompleteRecordDragDrop;
    }
}
