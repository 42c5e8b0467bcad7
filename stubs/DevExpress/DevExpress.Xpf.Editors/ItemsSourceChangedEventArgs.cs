// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ItemsSourceChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Xpf.Editors
{
    /// <summary>The items source of an editor changed.</summary>
    public class ItemsSourceChangedEventArgs : EventArgs
    {
        public ItemsSourceChangedEventArgs(object oldItemsSource, object newItemsSource)
        {
            OldItemsSource = oldItemsSource;
            NewItemsSource = newItemsSource;
        }

        public object OldItemsSource { get; }

        public object NewItemsSource { get; }
    }
}
