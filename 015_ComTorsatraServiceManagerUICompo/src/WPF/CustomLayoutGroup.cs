/*
 * Layout group that collapses itself once every child is collapsed, including when it has none,
 * and shows itself again when any child is not collapsed.
 */
using System.Linq;
using System.Windows;
using DevExpress.Xpf.LayoutControl;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    public class CustomLayoutGroup : LayoutGroup
    {
        protected override void OnChildVisibilityChanged(FrameworkElement child)
        {
            base.OnChildVisibilityChanged(child);
            
            var collapsed = Children.Cast<FrameworkElement>().All(item => item.Visibility == Visibility.Collapsed);
            Visibility = collapsed ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
