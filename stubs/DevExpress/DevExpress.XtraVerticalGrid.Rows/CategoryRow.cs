// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Rows.CategoryRow (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A vertical grid row that only heads the rows after it.</summary>
    public class CategoryRow : BaseRow
    {
    }
}
