// Stand-in for the DevExpress type DevExpress.Data.SelectionChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Data
{
    /// <summary>The selected rows changed.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }

        public int ControllerRow { get; }
    }
}
