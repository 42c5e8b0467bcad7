// Stand-in for the DevExpress type DevExpress.XtraEditors.Drawing.CheckEditPainter (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws a check editor's box and caption.</summary>
    public class CheckEditPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            if (!(info.ViewInfo is CheckEditViewInfo viewInfo)) return;
            ControlPaint.DrawCheckBox(info.Graphics, viewInfo.CheckInfo.GlyphRect, viewInfo.Checked ? ButtonState.Checked : ButtonState.Normal);
            if (viewInfo.DisplayText != null)
                info.Graphics.DrawString(viewInfo.DisplayText, viewInfo.Appearance.Font, info.Cache.GetSolidBrush(System.Drawing.SystemColors.ControlText), viewInfo.CheckInfo.CaptionRect);
        }
    }
}
