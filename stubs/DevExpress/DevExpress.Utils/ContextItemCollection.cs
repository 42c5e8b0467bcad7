// Stand-in for the DevExpress type DevExpress.Utils.ContextItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    /// <summary>The context buttons of a view.</summary>
    public class ContextItemCollection : Collection<ContextItem>
    {
    }
}
