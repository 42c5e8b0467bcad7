// Stand-in for the DevExpress type DevExpress.XtraScheduler.ResourceStorage (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    /// <summary>The resources of a storage, made from <see cref="DataSource"/> (Id, ParentId, Caption) when it refreshes.</summary>
    public class ResourceStorage
    {
        public object DataSource { get; set; }

        public List<Resource> Items { get; } = new List<Resource>();

        internal void Refresh()
        {
            Items.Clear();
            foreach (var row in StorageHelper.Rows(DataSource))
                Items.Add(new Resource { Id = StorageHelper.Field(row, "Id"), ParentId = StorageHelper.Field(row, "ParentId"), Caption = Convert.ToString(StorageHelper.Field(row, "Caption")) });
        }
    }
}
