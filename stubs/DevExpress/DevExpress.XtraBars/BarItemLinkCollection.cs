// Stand-in for the DevExpress type DevExpress.XtraBars.BarItemLinkCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
    }
}
