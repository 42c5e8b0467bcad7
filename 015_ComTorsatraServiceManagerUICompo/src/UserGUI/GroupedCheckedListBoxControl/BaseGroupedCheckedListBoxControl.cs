/*
 * Adds checkbox behaviour to the grouped list. Each check change ends in UpdateNodes, whether it
 * comes from the user through the tree's AfterCheckNode event or from a derived class through
 * CheckNode. By default UpdateNodes recomputes a checked-of-total count for the affected group and
 * passes it to SetRoot. The event path also focuses the checked node and turns filtering off
 * around the update, restoring it in a finally block even if the update throws.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Linq;
using System.Windows.Forms;
using CheckState = System.Windows.Forms.CheckState;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{
    #region Классы

    /// <summary>
    /// Отображает узлы в виде сгруппированного списка с возможностью выбора отдельных значений
    /// </summary>
    public class BaseGroupedCheckedListBoxControl : BaseGroupedListBoxControl
    {
        /// <summary>
        /// Focused-row appearance is turned off because the check handler moves focus to every
        /// checked node, which would otherwise also recolor that row.
        /// </summary>
        protected BaseGroupedCheckedListBoxControl()
        {
            TreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            TreeList.OptionsView.ShowCheckBoxes = true;
            TreeList.AfterCheckNode += treeList_AfterCheckNode;
        }

        /// <summary>
        /// The true argument makes the state apply recursively to the node's children. The group
        /// count is then refreshed explicitly through UpdateNodes.
        /// </summary>
        protected void CheckNode(TreeListNode node, CheckState checkState)
        {
            TreeList.SetNodeCheckState(node, checkState, true);
            UpdateNodes(node);
        }

        /// <summary>
        /// For a child, counts its checked siblings: 2 of 5 children checked gives SetRoot(parent,
        /// 2, 5). For a parentless root, the children are assumed to follow the root's own check: a
        /// checked root with 4 children gives 4 of 4, an unchecked one 0 of 4.
        /// </summary>
        private void UpdateCheckedChildNodesCount(TreeListNode node)
        {
            var parentNode = node.ParentNode;
            if (parentNode != null)
            {
                var checkedNodesCount = parentNode.Nodes.Count(childNode => childNode.Checked);
                var nodesCount = parentNode.Nodes.Count;

                SetRoot(parentNode, checkedNodesCount, nodesCount);
            }
            else
            {
                var nodesCount = node.Nodes.Count;
                var checkedNodesCount = node.Checked ? nodesCount : 0;

                SetRoot(node, checkedNodesCount, nodesCount);
            }
        }

        private void SetRoot(TreeListNode node, int checkedNodesCount, int nodesCount)
        {
            // The checked count fills format argument 0 and the total fills argument 1.
            var countStr = string.Format(CHECKED_NODES_COUNT, checkedNodesCount, nodesCount);
            SetRoot(node, countStr);
        }

        /// <summary>
        /// Derived classes may override this to add work after a check. Calling the base keeps the
        /// group count current.
        /// </summary>
        protected virtual void UpdateNodes(TreeListNode node)
        {
            UpdateCheckedChildNodesCount(node);
        }

        #region Действия

        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            TreeList.FocusedNode = e.Node;
            try
            {
                // Filtering stays off while counts are rewritten. The finally block turns it back
                // on even if UpdateNodes throws.
                EnableFiltering(false);

                UpdateNodes(e.Node);
            }
            finally
            {
                EnableFiltering(true);
            }
        }

        #endregion
    }

    #endregion

}
