// Stand-in for the DevExpress type DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The layout of a check editor: the glyph at the left, the caption after it.</summary>
    public class CheckEditViewInfo : BaseEditViewInfo
    {
        private const int GlyphSize = 13;

        public CheckEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        public CheckObjectInfoArgs CheckInfo { get; } = new CheckObjectInfoArgs();

        public bool Checked => EditValue is bool value && value;

        protected override void CalcContentRect(Rectangle bounds)
        {
            base.CalcContentRect(bounds);
            var content = ContentRect;
            CheckInfo.GlyphRect = new Rectangle(content.Left, content.Top + (content.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
            CheckInfo.CaptionRect = new Rectangle(content.Left + GlyphSize + 3, content.Top, content.Width - GlyphSize - 3, content.Height);
            fFocusRect = CheckInfo.CaptionRect;
        }

        public override Size CalcBestFit(Graphics g)
        {
            var size = base.CalcBestFit(g);
            return new Size(size.Width + GlyphSize + 3, System.Math.Max(size.Height, GlyphSize + 4));
        }
    }
}
