// Stand-in for the DevExpress type DevExpress.Xpf.LayoutControl.LayoutGroup (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>A group of layout items stacked along its orientation.</summary>
    public class LayoutGroup : StackPanel
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(LayoutGroup));

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register(nameof(HeaderTemplate), typeof(DataTemplate), typeof(LayoutGroup));

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register(nameof(View), typeof(LayoutGroupView), typeof(LayoutGroup));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public LayoutGroupView View
        {
            get { return (LayoutGroupView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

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
