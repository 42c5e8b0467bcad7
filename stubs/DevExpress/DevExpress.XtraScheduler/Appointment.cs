// Stand-in for the DevExpress type DevExpress.XtraScheduler.Appointment (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>An appointment: its object id, time span, texts, label and resource.</summary>
    public class Appointment
    {
        public object Id { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public string Subject { get; set; }

        public string Description { get; set; }

        public object LabelKey { get; set; }

        public object ResourceId { get; set; }
    }
}
