// Stand-in for the DevExpress type DevExpress.Utils.Drawing.GraphicsCache (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>A graphics surface with cached brushes and the image painter.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public XPaint Paint { get; } = new XPaint();

        public Brush GetSolidBrush(Color color)
        {
            if (!brushes.TryGetValue(color, out var brush))
                brushes[color] = brush = new SolidBrush(color);
            return brush;
        }

        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth)
        {
            return Graphics.MeasureString(text ?? string.Empty, font, maxWidth, format);
        }

        public void FillRectangle(Brush brush, Rectangle rectangle)
    {
        Graphics.FillRectangle(brush, rectangle);
    }

        public void Dispose()
        {
            foreach (var brush in brushes.Values) brush.Dispose();
            brushes.Clear();
        }
    }
}
