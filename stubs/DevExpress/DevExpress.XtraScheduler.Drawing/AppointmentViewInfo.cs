// Stand-in for the DevExpress type DevExpress.XtraScheduler.Drawing.AppointmentViewInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>Where an appointment is drawn.</summary>
    public class AppointmentViewInfo
    {
        public AppointmentViewInfo(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; }
    }
}
