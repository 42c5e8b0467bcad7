// Stand-in for the DevExpress type DevExpress.XtraEditors.HyperlinkLabelControl (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    /// <summary>A label shown as a link; a click raises the label's hyperlink events.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            Cursor = System.Windows.Forms.Cursors.Hand;
            ForeColor = System.Drawing.Color.Blue;
        }
    }
}
