// Stand-in for the DevExpress type DevExpress.XtraScheduler.AppointmentStorage (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    /// <summary>The appointments of a storage, made from <see cref="DataSource"/> by field names (Id, Start, End,
    /// Caption or Subject, Description, LabelId, GroupId or ResourceId) when the storage refreshes.</summary>
    public class AppointmentStorage
    {
        public object DataSource { get; set; }

        public AppointmentLabelCollection Labels { get; } = new AppointmentLabelCollection();

        public List<Appointment> Items { get; } = new List<Appointment>();

        internal void Refresh()
        {
            Items.Clear();
            foreach (var row in StorageHelper.Rows(DataSource))
            {
                Items.Add(new Appointment
                {
                    Id = StorageHelper.Field(row, "Id"),
                    Start = StorageHelper.Field(row, "Start") as DateTime? ?? DateTime.MinValue,
                    End = StorageHelper.Field(row, "End") as DateTime? ?? DateTime.MinValue,
                    Subject = Convert.ToString(StorageHelper.Field(row, "Caption") ?? StorageHelper.Field(row, "Subject")),
                    Description = Convert.ToString(StorageHelper.Field(row, "Description")),
                    LabelKey = StorageHelper.Field(row, "LabelId"),
                    ResourceId = StorageHelper.Field(row, "GroupId") ?? StorageHelper.Field(row, "ResourceId")
                });
            }
        }
    }
}
