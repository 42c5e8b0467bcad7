// Stand-in for the DevExpress type DevExpress.XtraEditors.GroupControl (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel with a caption drawn along its top.</summary>
    public class GroupControl : PanelControl
    {
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(Text))
                using (var brush = new SolidBrush(ForeColor))
                    e.Graphics.DrawString(Text, Appearance.GetFont(Font), brush, 2, 2);
        }

        public Image CaptionImage
        {
            get { return CaptionImageOptions.Image; }
            set { CaptionImageOptions.Image = value; }
        }

        public GroupElementLocation CaptionImageLocation { get; set; }

        public GroupCaptionImageOptions CaptionImageOptions { get; } = new GroupCaptionImageOptions();

        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }

        /// <summary>Whether the caption bar shows.</summary>
        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; Invalidate(); }
        }

        private bool showCaption = true;

        public ToolTipController ToolTipController { get; set; }

        /// <summary>The top of the caption text.</summary>
        public int GetTextTopLine()
        {
            return 2;
        }

        /// <summary>The bottom of the caption text.</summary>
        public int GetTextBottomLine()
        {
            return GetTextTopLine() + Font.Height;
        }

        /// <summary>The right end of the caption text.</summary>
        public int GetTextRightLine()
        {
            using (var g = CreateGraphics())
                return 6 + (int)System.Math.Ceiling(g.MeasureString(Text ?? string.Empty, Font).Width);
        }
    }
}
