// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridColumnMenuInfo (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Grid
{
    /// <summary>What a WPF grid's column menu was opened for.</summary>
    public class GridColumnMenuInfo : GridMenuInfo
    {
    }
}
