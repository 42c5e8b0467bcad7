// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerViewBase (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Linq;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>A view of a scheduler; here each appointment has a row of the control's height share.</summary>
    public class SchedulerViewBase
    {
        private readonly SchedulerControl control;

        public SchedulerViewBase(SchedulerControl control)
        {
            this.control = control;
        }

        public bool Enabled { get; set; } = true;

        /// <summary>The appointment drawn at <paramref name="point"/>, if any.</summary>
        public SchedulerHitInfo CalcHitInfo(Point point, bool layoutOnly)
        {
            var appointment = control.AppointmentAt(point);
            return appointment == null
                ? new SchedulerHitInfo(SchedulerHitTest.None, null)
                : new SchedulerHitInfo(SchedulerHitTest.AppointmentContent, new AppointmentViewInfo(appointment));
        }
    }
}
