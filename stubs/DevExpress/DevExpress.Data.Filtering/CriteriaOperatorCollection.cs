// Stand-in for the DevExpress type DevExpress.Data.Filtering.CriteriaOperatorCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.Data.Filtering
{
    /// <summary>The operands of a filter operator.</summary>
    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
    }
}
