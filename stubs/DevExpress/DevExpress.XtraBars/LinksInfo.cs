// Stand-in for the DevExpress type DevExpress.XtraBars.LinksInfo (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    /// <summary>The designer's list of menu entries.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (var link in links) Add(link);
        }
    }
}
