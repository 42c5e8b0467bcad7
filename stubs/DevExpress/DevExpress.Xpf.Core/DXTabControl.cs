// Stand-in for the DevExpress type DevExpress.Xpf.Core.DXTabControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    /// <summary>A tab control that tells which tab is being left before the selection moves.</summary>
    public class DXTabControl : TabControl
    {
        public event TabControlSelectionChangingEventHandler SelectionChanging;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (e.RemovedItems.Count > 0)
                SelectionChanging?.Invoke(this, new TabControlSelectionChangingEventArgs { OldSelectedItem = e.RemovedItems[0] });
            base.OnSelectionChanged(e);
        }
    }
}
