// Stand-in for the DevExpress type DevExpress.XtraEditors.Drawing.BaseControlPainter (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws a control from its view info.</summary>
    public class BaseControlPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            DrawContent(info);
        }

        protected virtual void DrawContent(ControlGraphicsInfoArgs info)
        {
        }
    }
}
