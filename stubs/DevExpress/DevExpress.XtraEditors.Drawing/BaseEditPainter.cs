// Stand-in for the DevExpress type DevExpress.XtraEditors.Drawing.BaseEditPainter (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws an editor.</summary>
    public class BaseEditPainter : BaseControlPainter
    {
    }
}
