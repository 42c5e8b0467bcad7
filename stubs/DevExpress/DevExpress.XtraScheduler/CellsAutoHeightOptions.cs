// Stand-in for the DevExpress type DevExpress.XtraScheduler.CellsAutoHeightOptions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraScheduler
{
    /// <summary>Whether cells grow with their appointments.</summary>
    public class CellsAutoHeightOptions
    {
        public bool Enabled { get; set; }

        public int MinHeight { get; set; }
    }
}
