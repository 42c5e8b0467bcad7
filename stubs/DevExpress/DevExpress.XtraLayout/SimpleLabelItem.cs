// Stand-in for the DevExpress type DevExpress.XtraLayout.SimpleLabelItem (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraLayout
{
    /// <summary>A layout item that only shows its text.</summary>
    public class SimpleLabelItem : EmptySpaceItem
    {
        public SimpleLabelItem()
        {
            TextVisible = true;
        }

        public TextAlignModeItem TextAlignMode { get; set; }
    }
}
