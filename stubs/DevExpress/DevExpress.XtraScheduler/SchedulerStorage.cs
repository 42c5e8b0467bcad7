// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerStorage (not served here), written from the callers in this tree: called members only.
using System;
using System.ComponentModel;

namespace DevExpress.XtraScheduler
{
    /// <summary>Holds the appointments and resources a scheduler shows; they are rebuilt on RefreshData and EndUpdate.</summary>
    public class SchedulerStorage : Component, ISupportInitialize
    {
        private int updateCount;

        public SchedulerStorage()
        {
        }

        public SchedulerStorage(IContainer container)
        {
            container?.Add(this);
        }

        public bool EnableReminders { get; set; } = true;

        public AppointmentStorage Appointments { get; } = new AppointmentStorage();

        public ResourceStorage Resources { get; } = new ResourceStorage();

        public event EventHandler Changed;

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) RefreshData();
        }

        public void RefreshData()
        {
            if (updateCount > 0) return;
            Appointments.Refresh();
            Resources.Refresh();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
