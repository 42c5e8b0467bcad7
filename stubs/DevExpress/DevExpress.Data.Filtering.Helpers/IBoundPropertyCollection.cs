// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.IBoundPropertyCollection (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>The properties a filter can test, by name.</summary>
    public interface IBoundPropertyCollection
    {
        IBoundProperty this[string name] { get; }

        int Count { get; }
    }
}
