// Stand-in for the DevExpress type DevExpress.Utils.Drawing.DrawElementInfoCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Utils.Drawing
{
    /// <summary>The inner elements of a drawn object.</summary>
    public class DrawElementInfoCollection : Collection<DrawElementInfo>
    {
    }
}
