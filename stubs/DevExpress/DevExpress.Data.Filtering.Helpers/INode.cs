// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.INode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>A node of a filter tree.</summary>
    public interface INode
    {
    }
}
