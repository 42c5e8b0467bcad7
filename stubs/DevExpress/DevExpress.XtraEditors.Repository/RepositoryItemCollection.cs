// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The editors a container shares among its cells.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }
}
