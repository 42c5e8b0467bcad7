// Stand-in for the DevExpress type DevExpress.XtraLayout.ReadOnlyItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraLayout
{
    /// <summary>A list of layout items.</summary>
    public class ReadOnlyItemCollection : ReadOnlyCollection<BaseLayoutItem>
    {
        public ReadOnlyItemCollection(IList<BaseLayoutItem> items) : base(items)
        {
        }
    }
}
