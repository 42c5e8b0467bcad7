// Stand-in for the DevExpress type DevExpress.Data.Filtering.GroupOperatorType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering
{
    /// <summary>How a group joins its operands.</summary>
    public enum GroupOperatorType
    {
        And,
        Or
    }
}
