// Stand-in for the DevExpress type DevExpress.Xpf.Core.Native.LayoutHelper (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Core.Native
{
    /// <summary>Searches the element tree.</summary>
    public static class LayoutHelper
    {
        /// <summary>The first element of type <typeparamref name="T"/> (matching the predicate if given) in the
        /// visual and logical tree under <paramref name="root"/>, the root included.</summary>
        public static T FindElementByType<T>(object root, Func<T, bool> predicate = null) where T : DependencyObject
        {
            if (!(root is DependencyObject element)) return null;
            if (element is T found && (predicate == null || predicate(found))) return found;
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
                {
                    var result = FindElementByType(VisualTreeHelper.GetChild(element, i), predicate);
                    if (result != null) return result;
                }
            }
            foreach (var child in LogicalTreeHelper.GetChildren(element))
            {
                var result = FindElementByType(child, predicate);
                if (result != null) return result;
            }
            return null;
        }
    }
}
