/*
 * Tree list view that coerces focused row changes so a FocusedRowChanging handler can cancel them.
 * The handler receives the old CurrentItem and the target node's content. A cancelled change keeps
 * the current row handle. When that handle is below 1, it instead keeps the row whose item Value
 * matches the current item's Value.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

public class CustomTreeListView : TreeListView
{
    static CustomTreeListView()
    {
        FocusedRowHandleProperty.OverrideMetadata(typeof(CustomTreeListView), new FrameworkPropertyMetadata(int.MinValue,
            null,
            (d, e) => ((CustomTreeListView) d).CoerceFocusedRowHandle((int) e)));
    }

    public event EventHandler<EditValueChangingEventArgs> FocusedRowChanging;

    private object CoerceFocusedRowHandle(int value)
    {
        if (FocusedRowHandle == value)
        {
            return value;
        }

        // With no handler and a multi-select mode, every change passes through unchanged.
        if (FocusedRowChanging == null && GetSelectionMode() != MultiSelectMode.None)
        {
            return value;
        }

        var coercedValue = FocusedRowHandle;
        if (FocusedRowHandle < 1 && DataControl.CurrentItem != null)
        {
            var iterator = new TreeListNodeIterator(Nodes);
            foreach (var node in iterator)
            {
                // Both node content and CurrentItem must be BaseTreeItemViewModel instances, or
                // these casts throw.
                if (((BaseTreeItemViewModel) node.Content).Value !=
                    ((BaseTreeItemViewModel) DataControl.CurrentItem).Value ||
                    iterator.Current == null) continue;
                coercedValue = iterator.Current.RowHandle;
                break;
            }
        }

        // With no handler in single-select mode, the requested handle is never taken: the current
        // or matched handle is returned instead.
        if (FocusedRowChanging == null && GetSelectionMode() == MultiSelectMode.None)
        {
            return coercedValue;
        }

        if (FocusedRowChanging == null)
        {
            return value;
        }

        var targetNode = GetNodeByRowHandle(value);
        object targetValue = null;
        if (targetNode != null)
        {
            targetValue = targetNode.Content;
        }

        var e = new EditValueChangingEventArgs(DataControl.CurrentItem, targetValue);
        FocusedRowChanging(this, e);

        return e.IsCancel ? coercedValue : value;
    }
}
