// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Rows.EditorRow (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A vertical grid row showing a field's values.</summary>
    public class EditorRow : BaseRow
    {
    }
}
