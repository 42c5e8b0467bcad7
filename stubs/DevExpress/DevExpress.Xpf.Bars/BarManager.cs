// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarManager (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Hosts bars around its content; also carries the attached context menu of elements.</summary>
    public class BarManager : ContentControl
    {
        public static readonly DependencyProperty DXContextMenuProperty =
            DependencyProperty.RegisterAttached("DXContextMenu", typeof(PopupMenu), typeof(BarManager));

        public static PopupMenu GetDXContextMenu(DependencyObject obj)
        {
            return (PopupMenu)obj.GetValue(DXContextMenuProperty);
        }

        public static void SetDXContextMenu(DependencyObject obj, PopupMenu value)
        {
            obj.SetValue(DXContextMenuProperty, value);
        }

        public ObservableCollection<Bar> Bars { get; } = new ObservableCollection<Bar>();
    }
}
