/*
 * A button painter that draws Glyph-kind buttons by scaling the button's own image into the target
 * rectangle, and hands every other button kind to the base DevExpress painter.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomButtonEdit {
    public class CustomEditorButtonPainter : EditorButtonPainter {
        public CustomEditorButtonPainter(ObjectPainter buttonPainter) : base(buttonPainter) {
        }

        protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect) {
            if (e.Button.Kind == ButtonPredefines.Glyph) {
                if (!e.IsImageExists) {
                    return;
                }
                // The source rectangle spans the whole image, from its origin to the reported
                // image size, so DrawImage scales all of it into rect.
                var sizeBounds = new Rectangle(Point.Empty, e.ImageSize);
                if (e.Button.Image != null) {
                    e.Cache.Paint.DrawImage(e.Graphics, e.Button.Image, rect, sizeBounds, true);
                }
            } else {
                base.DrawKindImage(e, rect);
            }
        }
    }
}
