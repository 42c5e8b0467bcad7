using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{

    /// <summary>  
    /// grouped list box control with single selection.
    /// </summary>
    public class GroupedListBoxControl : BaseGroupedListBoxControl
    {
        /// <summary>  
        /// GroupedListboxControl constructor.
        /// </summary>
        public GroupedListBoxControl()
        {
            // Only one item can be focused at a time, and the focused item is the selected value.
            SetSingleSelectionMode(true);
            TreeList.BeforeFocusNode += treeList_BeforeFocusNode;
            TreeList.MouseUp += treeList_MouseUp;
            TreeList.BeforeCollapse += treeList_BeforeCollapse;
            TreeList.AfterExpand += treeList_AfterExpand;
        }

        /// <summary>  
        /// Returns the selected value, which is a value of the focused node.
        /// </summary>
        public object GetFocusedValue()
        {
            return TreeList.FocusedNode == null ? null : GetValue(TreeList.FocusedNode);
        }

        /// <summary>  
        /// Deletes selected value.
        /// </summary>
        public void ClearFocusedValue()
        {
            TreeList.FocusedNode = null;
        }

        /// <summary>  
        /// Sets the selected value.
        /// </summary>
        public void SetFocusedValue(object value)
        {
            foreach (TreeListNode rootNode in Nodes)
            {
                foreach (TreeListNode childNode in rootNode.Nodes)
                {
                    // GetValue is called on each item and Equals is called on its result, so an
                    // item whose value is null would throw here. If nothing matches, the focus is
                    // cleared.
                    if (GetValue(childNode).Equals(value))
                    {
                        TreeList.FocusedNode = childNode;
                        return;
                    }
                }
            }
            ClearFocusedValue();
        }

        /// <summary>  
        /// Returns a value of the selected group.
        /// </summary>
        public object GetGroupValue()
        {
            TreeListNode node = TreeList.FocusedNode;
            return node == null || node.ParentNode == null ? null : GetValue(node.ParentNode);
        }

        /// <summary>  
        /// Sets value of a node in the selected group, marking the selected node.
        /// </summary>
        public void SetFirstChildNodeValue(object groupValue)
        {
            foreach (TreeListNode rootNode in Nodes)
            {
                if (GetValue(rootNode).Equals(groupValue))
                {
                    // FirstNode is null for an empty group, which clears the focus. An unknown
                    // group value changes nothing.
                    TreeList.FocusedNode = rootNode.Nodes.FirstNode;
                    return;
                }
            }
        }

        /// <summary>  
        /// Specifies whether to display links (all/none/invert). Use for special treatment for the component.
        /// </summary>
        protected override bool GetShowLink()
        {
            // This list selects a single value, so the all/none/invert links are never shown.
            return false;
        }

        private void treeList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // Group headings can never take focus, so the focused node is always an item or null.
            if (e.Node != null && e.Node.ParentNode == null)
            {
                e.CanFocus = false;
            }
        }

        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hi = TreeList.CalcHitInfo(new Point(e.X, e.Y));
            // Only a click on an item's cell closes the popup; clicks on headings, expand buttons
            // or empty space leave it open.
            if (hi.InRowCell && hi.Node != null && hi.Node.ParentNode != null)
            {
                CloseEditor();
            }
        }

        private void CloseEditor()
        {
            // edit is set only by SetPopupContainerEdit; the combo box sets it in its constructor.
            // The popup is closed before OnSelect runs, so handlers see the closed state.
            edit.ClosePopup();
            OnSelect?.Invoke();
        }

        /// <summary>  
        /// OnSelect action.
        /// </summary>
        public Action OnSelect;

        private void treeList_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            // When a group collapses, the focused item may move out of it, so it is remembered
            // here to be restored on expand.
            if (e.Node != null && e.Node.ParentNode == null && TreeList.FocusedNode != null)
            {
                currentlyFocusedNode = TreeList.FocusedNode;
            }
        }

        private void treeList_AfterExpand(object sender, NodeEventArgs e)
        {
            // Focus is restored only when the group being expanded is the parent of the remembered
            // item.
            if (e.Node.ParentNode == null && currentlyFocusedNode != null && currentlyFocusedNode.ParentNode == e.Node)
            {
                TreeList.FocusedNode = currentlyFocusedNode;
            }
        }

        /// <summary>  
        /// Associates this instance with specified edits.
        /// </summary>
        public void SetPopupContainerEdit(PopupContainerEdit edit)
        {
            this.edit = edit;
        }
        private PopupContainerEdit edit;
        private TreeListNode currentlyFocusedNode;
    }
}
