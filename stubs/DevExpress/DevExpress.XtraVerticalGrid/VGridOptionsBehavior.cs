// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.VGridOptionsBehavior (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraVerticalGrid
{
    /// <summary>What a vertical grid lets the user resize.</summary>
    public class VGridOptionsBehavior
    {
        public bool ResizeHeaderPanel { get; set; } = true;

        public bool ResizeRowHeaders { get; set; } = true;

        public bool ResizeRowValues { get; set; } = true;
    }
}
