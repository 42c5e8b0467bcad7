// Stand-in for the DevExpress type DevExpress.Utils.Text.StringPainter (not served here), written from the callers in this tree: called members only.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.Utils.Text
{
    /// <summary>Measures texts as a label draws them.</summary>
    public class StringPainter
    {
        public static StringPainter Default { get; } = new StringPainter();

        /// <summary>Measures <paramref name="text"/> in the appearance's font, wrapped at <paramref name="maxWidth"/>.</summary>
        public StringInfo Calculate(Graphics g, AppearanceObject appearance, string text, int maxWidth)
        {
            var size = g.MeasureString(text ?? string.Empty, appearance.Font, maxWidth);
            return new StringInfo { Bounds = new Rectangle(0, 0, (int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height)) };
        }
    }
}
