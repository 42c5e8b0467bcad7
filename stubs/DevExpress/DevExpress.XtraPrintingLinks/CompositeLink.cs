// Stand-in for the DevExpress type DevExpress.XtraPrintingLinks.CompositeLink (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>A link printing several components as one document (the callers import its namespace).</summary>
    public class CompositeLink
    {
    }
}
