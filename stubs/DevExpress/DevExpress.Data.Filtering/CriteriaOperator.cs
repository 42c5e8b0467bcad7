// Stand-in for the DevExpress type DevExpress.Data.Filtering.CriteriaOperator (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Filtering
{
    public class CriteriaOperator
    {
    }
}
