// Stand-in for the DevExpress type DevExpress.XtraEditors.Drawing.TextEditPainter (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws a text editor's text.</summary>
    public class TextEditPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            if (info.ViewInfo is BaseEditViewInfo viewInfo && viewInfo.DisplayText != null)
                info.Graphics.DrawString(viewInfo.DisplayText, viewInfo.Appearance.Font, info.Cache.GetSolidBrush(SystemColors.WindowText), viewInfo.ContentRect);
        }
    }
}
