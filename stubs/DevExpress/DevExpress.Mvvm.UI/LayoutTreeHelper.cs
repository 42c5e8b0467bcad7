// Stand-in for the DevExpress type DevExpress.Mvvm.UI.LayoutTreeHelper (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Mvvm.UI
{
    /// <summary>Walks the visual tree.</summary>
    public static class LayoutTreeHelper
    {
        /// <summary>Every visual descendant of <paramref name="parent"/>, depth first.</summary>
        public static IEnumerable<DependencyObject> GetVisualChildren(DependencyObject parent)
        {
            if (parent == null) yield break;
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                yield return child;
                foreach (var descendant in GetVisualChildren(child))
                    yield return descendant;
            }
        }

        /// <summary>The logical children of an element, depth first.</summary>
        public static IEnumerable<DependencyObject> GetLogicalChildren(DependencyObject parent)
        {
            foreach (var child in LogicalTreeHelper.GetChildren(parent))
            {
                if (!(child is DependencyObject element)) continue;
                yield return element;
                foreach (var descendant in GetLogicalChildren(element)) yield return descendant;
            }
        }
    }
}
