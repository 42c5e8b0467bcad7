// Stand-in for the DevExpress type DevExpress.XtraEditors.LabelControl (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A label that draws its text in its appearance. With <see cref="AllowHtmlString"/> the
    /// tags are not drawn and a click raises <see cref="HyperlinkClick"/> with the first &lt;href=...&gt; link.</summary>
    public class LabelControl : BaseControl
    {
        private static readonly Regex HrefRegex = new Regex(@"<href\s*=\s*([^>]*)>", RegexOptions.IgnoreCase);
        private static readonly Regex TagRegex = new Regex(@"<[^>]+>");

        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool AllowHtmlString { get; set; }

        public LabelAutoSizeMode AutoSizeMode { get; set; }

        public ImageAlignToText ImageAlignToText { get; set; }

        public event HyperlinkClickEventHandler HyperlinkClick;

        /// <summary>The text as drawn: without tags when HTML is allowed.</summary>
        private string DisplayText => AllowHtmlString ? TagRegex.Replace(Text ?? string.Empty, string.Empty) : Text;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only Horizontal resizes the label here, and Vertical does nothing, unlike
            // DevExpress, where Vertical grows the height to fit wrapped text.
            if (AutoSizeMode == LabelAutoSizeMode.Horizontal || AutoSizeMode == LabelAutoSizeMode.Default)
            {
                using (var g = CreateGraphics())
                {
                    var size = g.MeasureString(DisplayText, Appearance.GetFont(Font));
                    if (AutoSizeMode == LabelAutoSizeMode.Horizontal)
                        Size = new Size((int)Math.Ceiling(size.Width) + Padding.Horizontal, Math.Max(Height, (int)Math.Ceiling(size.Height)));
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var color = Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : ForeColor;
            var format = new StringFormat();
            if (Appearance.TextOptions.WordWrap == WordWrap.NoWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            using (var brush = new SolidBrush(color))
                e.Graphics.DrawString(DisplayText, Appearance.GetFont(Font), brush, ClientRectangle, format);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!AllowHtmlString) return;
            var match = HrefRegex.Match(Text ?? string.Empty);
            // Any click anywhere on the label raises the first href, unlike DevExpress, which
            // raises HyperlinkClick only over the link text; other HTML tags are stripped, not
            // rendered.
            if (match.Success)
                HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = match.Groups[1].Value.Trim('"', '\''), Text = DisplayText });
        }

        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        /// <summary>
        /// Stored but never applied when painting, unlike DevExpress, which draws a disabled label
        /// with it.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public new bool AutoEllipsis { get; set; }

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public bool ShowToolTips { get; set; } = true;

        public bool UseMnemonic { get; set; } = true;
    }
}
