// Stand-in for the DevExpress type DevExpress.Utils.SuperToolTip (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    /// <summary>A tooltip made of items.</summary>
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
    }
}
