/*
 * Immutable pair of a decimal progress amount and a System.Drawing color, both set in the
 * constructor.
 */
using System.Drawing;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class ProgressValue
    {
        public ProgressValue(decimal progress, Color color)
        {
            Progress = progress;
            Color = color;
        }

        public decimal Progress { get; }

        public Color Color { get; }
    }
}
