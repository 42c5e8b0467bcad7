// Stand-in for the DevExpress type DevExpress.XtraScheduler.AppointmentLabel (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>A coloured label of appointments.</summary>
    public class AppointmentLabel
    {
        public AppointmentLabel(Color color, string displayName)
        {
            Color = color;
            DisplayName = displayName;
        }

        public Color Color { get; }

        public string DisplayName { get; }
    }
}
