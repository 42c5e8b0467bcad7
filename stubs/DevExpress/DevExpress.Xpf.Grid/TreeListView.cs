// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListView (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The tree list's view: nodes, expanding and hit testing.</summary>
    public class TreeListView : DataViewBase
    {
        public TreeListNodeCollection Nodes { get; } = new TreeListNodeCollection(null);

        /// <summary>The property of a row that holds its child rows.</summary>
        public string ChildNodesPath { get; set; }

        public event TreeListNodeChangedEventHandler NodeChanged;

        public event RowDoubleClickEventHandler RowDoubleClick;

        public TreeListNode GetNodeByRowHandle(int rowHandle)
        {
            foreach (var node in new TreeListNodeIterator(Nodes))
                if (node.RowHandle == rowHandle) return node;
            return null;
        }

        public void ExpandNode(int rowHandle)
        {
            var node = GetNodeByRowHandle(rowHandle);
            if (node != null) node.IsExpanded = true;
        }

        public void CollapseNode(int rowHandle)
        {
            var node = GetNodeByRowHandle(rowHandle);
            if (node != null) node.IsExpanded = false;
        }

        public TreeListViewHitInfo CalcHitInfo(DependencyObject element)
        {
            return new TreeListViewHitInfo();
        }

        public TreeListViewHitInfo CalcHitInfo(Point point)
        {
            return new TreeListViewHitInfo();
        }

        public void ShowSearchPanel(bool moveFocus)
        {
        }

        public void HideSearchPanel()
        {
        }

        public bool ShowCheckboxes { get; set; }

        public string CheckBoxFieldName { get; set; }

        public bool AllowIndeterminateCheckState { get; set; }

        public bool ShowColumnHeaders { get; set; } = true;

        public event DevExpress.Xpf.Grid.TreeList.TreeListNodeEventHandler NodeCheckStateChanged;

        /// <summary>Chooses each row's template from its row data.</summary>
        public System.Windows.Controls.DataTemplateSelector DataRowTemplateSelector { get; set; }
    }
}
