// Stand-in for the DevExpress type DevExpress.Data.Filtering.CriteriaOperator (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Filtering
{
    /// <summary>A node of a filter criteria tree.</summary>
    public class CriteriaOperator
    {

        /// <summary>The criteria as text: properties in brackets, strings quoted with doubled inner quotes.</summary>
        public string LegacyToString()
        {
            return ToString();
        }

        /// <summary>The criteria's text, or an empty string for none.</summary>
        public static string ToString(CriteriaOperator criteria)
        {
            return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
        }
    }
}
