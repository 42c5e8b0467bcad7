/*
 * Turns a bar item click into a bool that tells whether the clicked item sits inside a
 * TreeNavigatorView. FindParentUserControl climbs the WPF logical tree to the nearest UserControl,
 * stepping from a PopupMenu to its Parent or, if that is null, its Owner. It throws
 * TorsatraException when the climb reaches null first.
 */
using Com.Torsatra.ServiceManager.General;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Bars;
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TreeNavigator;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    public class ItemCallFromTreeNavigatorEventArgsConverter : EventArgsConverterBase<ItemClickEventArgs>
    {
        protected override object Convert(object sender, ItemClickEventArgs args)
        {
            return FindParentUserControl(args.Item) is TreeNavigatorView;
        }

        private static UserControl FindParentUserControl(DependencyObject child)
        {
            DependencyObject parentObject = LogicalTreeHelper.GetParent(child);

            var popupMenu = parentObject as PopupMenu;
            if (popupMenu != null)
            {
                parentObject = popupMenu.Parent ?? popupMenu.Owner;
            }

            if (parentObject is UserControl)
            {
                return (UserControl)parentObject;
            }

            return FindParentUserControl(parentObject ?? throw new TorsatraException("Can't find parent control"));
        }
    }
}
