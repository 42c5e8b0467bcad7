/*
 * Shows checkable items grouped under root nodes of a DevExpress TreeList, where only the
 * second-level nodes carry the values read and written by GetCheckedValues and SetCheckedValues.
 * The constructor wires the tree's check and draw events and the all, none and invert links. Each
 * bulk operation calls BeginUpdate and disables filtering before passing nodes to CheckNode, then
 * restores both in a finally block. Root nodes refuse checking unless IsFilteredNode is true for
 * them, and their check box area is custom drawn.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{

    /// <summary>  
    /// grouped check list box control.
    /// </summary>
    public class GroupedCheckedListBoxControl : BaseGroupedCheckedListBoxControl
    {
        /// <summary>
        /// The links need at least this many root groups, so a list with a single group never shows
        /// them.
        /// </summary>
        private const int
            GROUPS_COUNT_THRESHOLD = 2;
        /// <summary>  
        /// GroupedCheckedListBoxControl constructor.
        /// </summary>
        public GroupedCheckedListBoxControl()
        {
            TreeList.BeforeCheckNode += treeList_BeforeCheckNode;
            TreeList.CustomDrawNodeCheckBox += treeList_CustomDrawNodeCheckBox;
            AllHyperLinkEdit.OpenLink += allHyperLinkEdit_OpenLink;
            InvertHyperLinkEdit.OpenLink += invertHyperLinkEdit_OpenLink;
            NoneHyperLinkEdit.OpenLink += noneHyperLinkEdit_OpenLink;
        }

        /// <summary>
        /// Passes each root node, not its items, to CheckNode; the finally block re-enables
        /// filtering and ends the update even if CheckNode throws.
        /// </summary>
        private void CheckRootNodes(CheckState checkState)
        {
            TreeList.BeginUpdate();
            EnableFiltering(false);
            try
            {
                for (int i = 0; i < Nodes.Count; i++)
                {
                    TreeListNode rootNode = Nodes[i];
                    CheckNode(rootNode, checkState);
                }
            }
            finally
            {
                EnableFiltering(true);
                TreeList.EndUpdate();
            }
        }

        protected override void UpdateNodes(TreeListNode node)
        {
            // Parent states are recomputed from the changed node before the base update runs.
            DevExpressControlHelper.SetCheckedTreeListParentNodes(node);
            base.UpdateNodes(node);
        }

        private static CheckState Convert(bool state)
        {
            return state ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>  
        /// Returns a list of values of checked values of the component.
        /// </summary>
        public System.Collections.Generic.List<object> GetCheckedValues()
        {
            // Only the direct children of each root are read, so group values are never returned
            // and deeper nodes are not visited; the order follows the groups, then the items
            // within each group.
            var values = new System.Collections.Generic.List<object>();
            foreach (TreeListNode rootNode in Nodes)
            {
                foreach (TreeListNode node in rootNode.Nodes)
                {
                    if (node.Checked)
                    {
                        object value = GetValue(node);
                        values.Add(value);
                    }
                }
            }

            return values;
        }

        /// <summary>  
        /// Checks values specified in the parameter values in the component.
        /// </summary>
        public void SetCheckedValues(System.Collections.Generic.IReadOnlyList<object> values)
        {
            // Every item is visited, so items missing from the list get unchecked rather than
            // kept.
            TreeList.BeginUpdate();
            EnableFiltering(false);
            try
            {
                foreach (TreeListNode rootNode in Nodes)
                {
                    foreach (TreeListNode node in rootNode.Nodes)
                    {
                        object value = GetValue(node);
                        // An item whose value is null is always unchecked, and so is any item
                        // whose value is not in the list. A null or empty list unchecks everything.
                        CheckState checkState = value != null ? Convert(values?.Contains(value) == true) : CheckState.Unchecked;
                        CheckNode(node, checkState);
                    }
                }
            }
            finally
            {
                EnableFiltering(true);
                TreeList.EndUpdate();
            }
        }

        /// <summary>  
        /// Specifies whether to display links (all/none/invert). Use for special treatment for the component.
        /// </summary>
        protected override bool GetShowLink()
        {
            // For example, with one group this returns false whatever the base says; with two or
            // more it defers to the base.
            return Nodes.Count >= GROUPS_COUNT_THRESHOLD && base.GetShowLink();
        }

        private void allHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled keeps the editor from processing the link itself.
            e.Handled = true;
            CheckRootNodes(CheckState.Checked);
        }

        private void noneHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            CheckRootNodes(CheckState.Unchecked);
        }

        private void invertHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            TreeList.BeginUpdate();
            EnableFiltering(false);
            try
            {
                for (int i = 0; i < Nodes.Count; i++)
                {
                    TreeListNodes nodes = Nodes[i].Nodes;
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        TreeListNode node = nodes[j];
                        // Each item's current Checked flag is flipped individually, so checked
                        // items become unchecked and the rest become checked.
                        CheckState checkState = Convert(!node.Checked);
                        CheckNode(node, checkState);
                    }
                }
            }
            finally
            {
                EnableFiltering(true);
                TreeList.EndUpdate();
            }
        }

        private void treeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            TreeListNode node = e.Node;
            // A root node for which IsFilteredNode is false cannot change state at all.
            if (node.ParentNode == null && !IsFilteredNode(node))
            {
                e.CanCheck = false;
                return;
            }
            // Replaces an Indeterminate target state so that a click always ends in a definite
            // state.
            e.State = ChangeCheckState(e.State, e.PrevState);
        }

        private CheckState ChangeCheckState(CheckState checkState, CheckState prevCheckState)
        {
            if (checkState == CheckState.Indeterminate)
            {
                // For example, a previous state of Checked gives Unchecked, while Unchecked or
                // Indeterminate gives Checked.
                return prevCheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            }
            return checkState;
        }

        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            TreeListNode node = e.Node;
            // Item nodes keep the default check box drawing.
            if (node.ParentNode != null)
            {
                return;
            }
            Rectangle rect = e.Bounds;
            GraphicsCache gcache = e.Cache;
            // Only roots for which IsFilteredNode is true get the default check box on top of
            // their background; the others show just the background color with no check box.
            if (IsFilteredNode(node))
            {
                using (Brush brush = new SolidBrush(ROOT_NODE_BACK_COLOR))
                {
                    gcache.FillRectangle(brush, rect);
                }
                e.DefaultDraw();
            }
            else
                using (Brush brush = new SolidBrush(NOT_FILTERED_ROOT_NODE_BACK_COLOR))
                {
                    gcache.FillRectangle(brush, rect);
                }
            DrawNodeBorder(node, e);
            // Handled stops the tree from drawing the check box again over the custom painting.
            e.Handled = true;
        }
    }
}
