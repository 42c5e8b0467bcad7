/*
 * Behaviour that widens a popup editor to fit its tree list. Each time the popup opens, the first
 * TreeListControl in the popup content is found, and its desired width plus 4 becomes the popup's
 * minimum width.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Popups;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

public class AutoWidthBehaviour : Behavior<PopupBaseEdit>
{
    protected override void OnAttached()
    {
        AssociatedObject.PopupOpened += OnPopupOpened;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.PopupOpened -= OnPopupOpened;
    }

    private static TreeListControl GetTreeListControl(EditorPopupBase popup)
    {
        var treeList = LayoutHelper.FindElementByType<TreeListControl>(popup.PopupContent);
        return treeList;
    }
    
    private static void OnPopupOpened(object sender, RoutedEventArgs e)
    {
        var popup = (PopupBaseEdit) sender;
        var treeListView = GetTreeListControl(popup.GetPopup());
        // DesiredSize reflects the tree list's last measure pass.
        popup.PopupMinWidth = treeListView.DesiredSize.Width + 4; //arrow sizes;
    }
}
