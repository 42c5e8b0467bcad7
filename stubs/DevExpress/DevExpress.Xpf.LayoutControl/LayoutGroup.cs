// Stand-in for the DevExpress type DevExpress.Xpf.LayoutControl.LayoutGroup (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>A group of layout items stacked along its orientation.</summary>
    public class LayoutGroup : StackPanel
    {
        /// <summary>Called when a child is shown or hidden.</summary>
        protected virtual void OnChildVisibilityChanged(FrameworkElement child)
        {
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            if (visualAdded is FrameworkElement added)
                added.IsVisibleChanged += (s, e) => OnChildVisibilityChanged((FrameworkElement)s);
        }
    }
}
