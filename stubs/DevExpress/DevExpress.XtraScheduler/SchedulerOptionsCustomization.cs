// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerOptionsCustomization (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>What a user may do with appointments.</summary>
    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCopy { get; set; }

        public UsedAppointmentType AllowAppointmentCreate { get; set; }

        public UsedAppointmentType AllowAppointmentDelete { get; set; }

        public UsedAppointmentType AllowAppointmentDrag { get; set; }

        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }

        public UsedAppointmentType AllowAppointmentEdit { get; set; }

        public UsedAppointmentType AllowAppointmentResize { get; set; }

        public UsedAppointmentType AllowInplaceEditor { get; set; }

        public AllowDisplayAppointmentDependencyForm AllowDisplayAppointmentDependencyForm { get; set; }

        public AllowDisplayAppointmentForm AllowDisplayAppointmentForm { get; set; }
    }
}
