// Stand-in for the DevExpress type DevExpress.XtraEditors.Drawing.EditorButtonPainter (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws an editor button: its frame by the given painter, then its image.</summary>
    public class EditorButtonPainter : ObjectPainter
    {
        private readonly ObjectPainter buttonPainter;

        public EditorButtonPainter(ObjectPainter buttonPainter)
        {
            this.buttonPainter = buttonPainter;
        }

        public override void DrawObject(ObjectInfoArgs e)
        {
            buttonPainter?.DrawObject(e);
            if (e is EditorButtonObjectInfoArgs args) DrawKindImage(args, e.Bounds);
        }

        protected virtual void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (e.IsImageExists)
                e.Cache.Paint.DrawImage(e.Graphics, e.Button.Image, rect, new Rectangle(Point.Empty, e.ImageSize), e.Button.Enabled);
        }
    }
}
