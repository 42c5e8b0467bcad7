/*
 * Shows a flat list of tri-state check items in a borderless tree list, with a Clear All link that
 * resets every item to the unset (null) state. Callers fill it with ClearItems and AddItem, then
 * read or write each item's state through Nodes, GetValue and SetValue. UpdateControl should
 * follow any refill so the control's height fits all rows.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.FilterControls
{
    public partial class MultistateCheckboxListControl : DevExpress.XtraEditors.XtraUserControl
    {
        public MultistateCheckboxListControl()
        {
            InitializeComponent();
        }
        
        public void ClearItems()
        {
            treeList.ClearNodes();
        }

        public void AddItem(object value, string description)
        {
            // The check cell starts as null, meaning unset, and the caller's value is stored as
            // the node's tag.
            treeList.AppendNode(new object[] {null, description}, (TreeListNode) null, value);
        }

        public TreeListNodes Nodes => treeList.Nodes;

        public void SetValue(TreeListNode node, bool? value)
        {
            node[checkTreeListColumn] = value;
        }

        public bool? GetValue(TreeListNode node)
        {
            return (bool?)node[checkTreeListColumn];
        }

        private void clearAllHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            foreach (TreeListNode node in treeList.Nodes)
            {
                node[checkTreeListColumn] = null; 
            }
        }

        public void UpdateControl()
        {
            int oldTreeListHeight = treeList.Height;
            treeList.ExpandAll();
            int row_height = this.Font.Height + 5;
            treeList.RowHeight = row_height;
            int allNodesCount = treeList.AllNodesCount;
            // Example: a font height of 13 gives rows of 18 pixels, so 5 items need (18 + 1) * 5 +
            // 2 = 97 pixels, and the control grows by the difference from the old tree height.
            int newTreeListHeight = (row_height + 1)*allNodesCount + 2;
            Height = Height + newTreeListHeight - oldTreeListHeight;
        }

        private void treeList_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Writes the new value into the node as soon as the editor reports a change, without
            // waiting for the edit to be posted.
            e.Node[e.Column] = e.Value;
        }
    }
}
