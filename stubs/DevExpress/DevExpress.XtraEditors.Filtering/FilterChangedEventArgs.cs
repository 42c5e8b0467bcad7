// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.FilterChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>The filter control's tree changed.</summary>
    public class FilterChangedEventArgs : EventArgs
    {
        public FilterChangedEventArgs(FilterChangedAction action, Node currentNode)
        {
            Action = action;
            CurrentNode = currentNode;
        }

        public FilterChangedAction Action { get; }

        public Node CurrentNode { get; }
    }
}
