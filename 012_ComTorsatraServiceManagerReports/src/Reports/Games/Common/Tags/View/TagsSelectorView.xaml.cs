/*
 * Code-behind for the tag tree list that adjusts each row's check state as it changes.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid.TreeList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;

public partial class TagsSelectorView
{
    public TagsSelectorView()
    {
        InitializeComponent();
    }

    private void OnTreeListViewNodeCheckStateChanged(object sender, TreeListNodeEventArgs e)
    {
        var viewModel = (TagViewModel) e.Row;
        var treeListNode = e.Node;

        // For three-state rows the node Tag flags alternate calls: one call sets it and rewrites
        // the check state through ChangeCheckOrder, and the next call just clears it.
        if (viewModel.IsThreeState)
        {
            if (treeListNode.Tag == null)
            {
                treeListNode.Tag = true;
                treeListNode.IsChecked = ChangeCheckOrder(treeListNode.IsChecked);
            }
            else
            {
                treeListNode.Tag = null;
            }
        }
        else
        {
            // Two-state rows never keep the unchecked null state; it becomes false.
            treeListNode.IsChecked ??= false;
        }
    }

    /// <summary>
    /// Maps false to true, true to null and null to false.
    /// </summary>
    private static bool? ChangeCheckOrder(bool? value)
    {
        if (value.HasValue)
        {
            return value == true ? null : true;
        }

        return false;
    }
}
