// Stand-in for the DevExpress type DevExpress.Data.Filtering.CriteriaOperator (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Filtering
{
    /// <summary>A node of a filter criteria tree.</summary>
    public class CriteriaOperator
    {
    }
}
