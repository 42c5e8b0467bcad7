// Stand-in for the DevExpress type DevExpress.XtraEditors.Drawing.ButtonEditPainter (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws a button editor.</summary>
    public class ButtonEditPainter : TextEditPainter
    {
    }
}
