// Stand-in for the DevExpress type DevExpress.XtraScheduler.AppointmentLabelCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>The labels appointments can carry.</summary>
    public class AppointmentLabelCollection : Collection<AppointmentLabel>
    {
        public AppointmentLabel Add(Color color, string displayName)
        {
            var label = new AppointmentLabel(color, displayName);
            Add(label);
            return label;
        }
    }
}
