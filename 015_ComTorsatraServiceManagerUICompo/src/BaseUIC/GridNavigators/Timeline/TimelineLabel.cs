/*
 * Pairs a display color with a description. It holds data only.
 */
using System.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    public class TimelineLabel
    {
        public Color Color { get; set; }
        public string Description { get; set; }
    }
}
