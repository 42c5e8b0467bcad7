// Stand-in for the DevExpress type DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The layout of an editor: bounds, content rectangle and the text shown.</summary>
    public class BaseEditViewInfo : BaseControlViewInfo
    {
        protected Rectangle fFocusRect;

        public BaseEditViewInfo(RepositoryItem item)
        {
            Item = item;
        }

        public RepositoryItem Item { get; }

        public Rectangle ContentRect { get; protected set; }

        public string DisplayText { get; set; }

        public object EditValue { get; set; }

        public AppearanceObject Appearance { get; set; } = new AppearanceObject();

        /// <summary>Lays the editor out in <paramref name="bounds"/>.</summary>
        public void CalcViewInfo(Rectangle bounds)
        {
            Bounds = bounds;
            CalcContentRect(bounds);
        }

        protected virtual void CalcContentRect(Rectangle bounds)
        {
            ContentRect = Rectangle.Inflate(bounds, -2, -2);
            fFocusRect = ContentRect;
        }

        protected override void Assign(BaseControlViewInfo info)
        {
            base.Assign(info);
            if (!(info is BaseEditViewInfo edit)) return;
            ContentRect = edit.ContentRect;
            fFocusRect = edit.fFocusRect;
            DisplayText = edit.DisplayText;
            EditValue = edit.EditValue;
        }

        public override void Offset(int x, int y)
        {
            base.Offset(x, y);
            var content = ContentRect;
            content.Offset(x, y);
            ContentRect = content;
            fFocusRect.Offset(x, y);
        }

        /// <summary>The size the editor needs for its text.</summary>
        public virtual Size CalcBestFit(Graphics g)
        {
            var size = g.MeasureString(DisplayText ?? string.Empty, Appearance.Font);
            return new Size((int)Math.Ceiling(size.Width) + 4, (int)Math.Ceiling(size.Height) + 4);
        }

        /// <summary>The height the text takes when wrapped at <paramref name="width"/>.</summary>
        public virtual int CalcHeight(GraphicsCache cache, int width)
        {
            var text = string.IsNullOrEmpty(DisplayText) ? " " : DisplayText;
            if (text.EndsWith("\n")) text += " ";
            var size = cache.Graphics.MeasureString(text, Appearance.Font, Math.Max(1, width));
            return (int)Math.Ceiling(size.Height) + 6;
        }
    }
}
