// Stand-in for the DevExpress type DevExpress.XtraBars.BarItems (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    /// <summary>The items a bar manager holds.</summary>
    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }
}
