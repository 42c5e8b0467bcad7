// Stand-in for the DevExpress type DevExpress.Utils.ContextItemClickEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Utils
{
    /// <summary>A context button of an item was clicked.</summary>
    public class ContextItemClickEventArgs : EventArgs
    {
        public ContextItemClickEventArgs(ContextItem item, object dataItem)
        {
            Item = item;
            DataItem = dataItem;
        }

        public ContextItem Item { get; }

        /// <summary>The item (a tile) the button was on.</summary>
        public object DataItem { get; }
    }
}
