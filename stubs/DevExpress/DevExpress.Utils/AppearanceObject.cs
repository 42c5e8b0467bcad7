// Stand-in for the DevExpress type DevExpress.Utils.AppearanceObject (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Look of a control's text: font, colours and text options. An unset font falls back to <see cref="DefaultFont"/>.</summary>
    public class AppearanceObject
    {
        private static Font defaultFont = new Font("Tahoma", 8.25f);
        private Font font;

        /// <summary>Font every appearance without its own font uses; the start sets it from the settings.</summary>
        public static Font DefaultFont
        {
            get { return defaultFont; }
            set { defaultFont = value ?? defaultFont; }
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public FontStyle FontStyleDelta { get; set; }

        /// <summary>The own font, or the default font with <see cref="FontStyleDelta"/> applied.</summary>
        public Font Font
        {
            get { return font ?? (FontStyleDelta == FontStyle.Regular ? DefaultFont : new Font(DefaultFont, DefaultFont.Style | FontStyleDelta)); }
            set { font = value; Options.UseFont = value != null; }
        }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public Color BorderColor { get; set; }

        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

        public Image Image { get; set; }

        /// <summary>The string format the text options ask for.</summary>
        public StringFormat GetStringFormat()
        {
            var format = new StringFormat();
            if (TextOptions.WordWrap == WordWrap.NoWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = TextOptions.VAlignment == VertAlignment.Center ? StringAlignment.Center : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Near;
            return format;
        }

        public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string text, Rectangle bounds, Font font, StringFormat format)
        {
            DrawString(cache, text, bounds, font, cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor), format);
        }

        public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string text, Rectangle bounds, Font font, Brush brush, StringFormat format)
        {
            cache.Graphics.DrawString(text, font ?? Font, brush, bounds, format);
        }

        /// <summary>Font to draw with: the own font when set, else <paramref name="fallback"/> with the style delta.</summary>
        public Font GetFont(Font fallback)
        {
            if (font != null) return font;
            var f = fallback ?? DefaultFont;
            return FontStyleDelta == FontStyle.Regular ? f : new Font(f, f.Style | FontStyleDelta);
        }

        /// <summary>Points added to the font size.</summary>
        public int FontSizeDelta { get; set; }

        public int ImageIndex { get; set; } = -1;

        public object ImageList { get; set; }
    }
}
