/*
 * Turns a tree list copy request into the row object of the first row handle and marks the event
 * handled; sender must be a TreeListControl and RowHandles non-empty, since First throws
 * otherwise.
 */
using System.Linq;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TreeNavigator
{
    public class TreeListCopyingToClipboardEventArgsConverter : EventArgsConverterBase<TreeListCopyingToClipboardEventArgs>
    {
        protected override object Convert(object sender, TreeListCopyingToClipboardEventArgs args)
        {
            args.Handled = true;
            return ((TreeListControl)sender).GetRow(args.RowHandles.First());
        }
    }
}
