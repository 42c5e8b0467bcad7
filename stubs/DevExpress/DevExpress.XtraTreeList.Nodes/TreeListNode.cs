// Stand-in for the DevExpress type DevExpress.XtraTreeList.Nodes.TreeListNode (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: one value per column, its check state and its child nodes.
    /// It is shown by a Windows Forms tree node whose text is the node's visible values.</summary>
    public class TreeListNode
    {
        private readonly Dictionary<object, object> values = new Dictionary<object, object>();
        private CheckState checkState;
        private bool visible = true;

        public TreeListNode(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            Nodes = new TreeListNodes(treeList, this);
            ViewNode = new TreeNode { Tag = this };
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes { get; }

        internal TreeNode ViewNode { get; }

        public int Id { get; internal set; }

        public object Tag { get; set; }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public object this[object columnOrFieldName]
        {
            get { return GetValue(columnOrFieldName); }
            set { SetValue(columnOrFieldName, value); }
        }

        public object GetValue(object columnOrFieldName)
        {
            return values.TryGetValue(Key(columnOrFieldName), out var value) ? value : null;
        }

        public void SetValue(object columnOrFieldName, object value)
        {
            values[Key(columnOrFieldName)] = value;
            RefreshText();
        }

        /// <summary>Values are kept by column; a field name or index stands for its column.</summary>
        private object Key(object columnOrFieldName)
        {
            if (columnOrFieldName is TreeListColumn) return columnOrFieldName;
            if (columnOrFieldName is string name) return (object)TreeList?.Columns[name] ?? name;
            if (columnOrFieldName is int index && TreeList != null && index >= 0 && index < TreeList.Columns.Count) return TreeList.Columns[index];
            return columnOrFieldName;
        }

        internal void RefreshText()
        {
            if (TreeList == null) return;
            var texts = new List<string>();
            foreach (var column in TreeList.Columns)
                if (column.Visible && values.TryGetValue(column, out var value) && value != null)
                    texts.Add(column.Format.GetDisplayText(value));
            ViewNode.Text = string.Join("  ", texts);
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                checkState = value;
                if (ViewNode.Checked != (value == CheckState.Checked)) ViewNode.Checked = value == CheckState.Checked;
            }
        }

        public bool Expanded
        {
            get { return ViewNode.IsExpanded; }
            set
            {
                if (value) ViewNode.Expand();
                else ViewNode.Collapse();
            }
        }

        public void Expand()
        {
            Expanded = true;
        }

        public bool Selected
        {
            get { return TreeList?.Selection.Contains(this) == true; }
            set
            {
                if (TreeList == null) return;
                if (value && !TreeList.Selection.Contains(this)) TreeList.Selection.Add(this);
                else if (!value) TreeList.Selection.Remove(this);
            }
        }

        /// <summary>Whether the node is shown; a hidden node leaves the tree view but keeps its place.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                TreeList?.RefreshNodes();
            }
        }

        public bool HasChildren => Nodes.Count > 0;

        public TreeListNode FirstNode => Nodes.Count > 0 ? Nodes[0] : null;

        /// <summary>The next node at the same level, or null.</summary>
        public TreeListNode NextNode
        {
            get
            {
                var siblings = ParentNode?.Nodes ?? TreeList?.Nodes;
                if (siblings == null) return null;
                var index = siblings.IndexOf(this);
                return index >= 0 && index + 1 < siblings.Count ? siblings[index + 1] : null;
            }
        }

        public TreeListNode PrevNode
        {
            get
            {
                var siblings = ParentNode?.Nodes ?? TreeList?.Nodes;
                var index = siblings?.IndexOf(this) ?? -1;
                return index > 0 ? siblings[index - 1] : null;
            }
        }

        public int StateImageIndex { get; set; } = -1;

        /// <summary>The text the node's cell shows in <paramref name="column"/>.</summary>
        public string GetDisplayText(object column)
        {
            return column is Columns.TreeListColumn treeListColumn ? TreeList.GetNodeDisplayText(this, treeListColumn) : System.Convert.ToString(GetValue(column));
        }

        /// <summary>A node of id <paramref name="id"/> for the collection <paramref name="owner"/> (added by the caller).</summary>
        public TreeListNode(int id, TreeListNodes owner)
            : this(owner.TreeList, owner.ParentNode)
        {
            Id = id;
        }
    }
}
