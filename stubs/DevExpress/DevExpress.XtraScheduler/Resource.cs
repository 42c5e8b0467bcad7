// Stand-in for the DevExpress type DevExpress.XtraScheduler.Resource (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>A resource appointments are grouped by.</summary>
    public class Resource
    {
        public object Id { get; set; }

        public object ParentId { get; set; }

        public string Caption { get; set; }
    }
}
