// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeList (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    /// <summary>A tree of nodes with one value per column, shown in a Windows Forms tree view: a node's text is its
    /// visible values. It raises the focus, check, expand and filter events the code handles.</summary>
    public class TreeList : TreeView, System.ComponentModel.ISupportInitialize
    {
        private int updateCount;
        private int nextId;
        private bool syncing;
        private object dataSource;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            HideSelection = false;
        }

        public new TreeListNodes Nodes { get; }

        public TreeListColumnCollection Columns { get; }

        public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public LineStyle TreeLineStyle { get; set; }

        public int RowHeight { get; set; } = -1;

        public int TreeLevelWidth { get; set; } = 18;

        public int FixedLineWidth { get; set; }

        public bool ShowRootNodeCheckBox { get; set; } = true;

        public bool UseDisabledStatePainter { get; set; } = true;

        public bool BestFitVisibleOnly { get; set; }

        public string KeyFieldName { get; set; }

        public string PreviewFieldName { get; set; }

        public TreeListState State => TreeListState.Regular;

        /// <summary>Rows of a data table (or a list) become root nodes, one value per column field.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Nodes.Clear();
                var rows = value is DataTable table ? table.Rows.Cast<DataRow>().Cast<object>() : (value as IEnumerable)?.Cast<object>();
                if (rows == null) return;
                foreach (var row in rows)
                {
                    var node = AppendNode(null, null);
                    node.Tag = row;
                    foreach (var column in Columns)
                        node[column] = row is DataRow dataRow
                            ? (dataRow.Table.Columns.Contains(column.FieldName) ? dataRow[column.FieldName] : null)
                            : row.GetType().GetProperty(column.FieldName ?? string.Empty)?.GetValue(row);
                }
            }
        }

        public int AllNodesCount => AllNodes().Count();

        public int VisibleNodesCount => AllNodes().Count(node => IsShown(node));

        private static bool IsShown(TreeListNode node)
        {
            for (var n = node; n != null; n = n.ParentNode)
                if (!n.Visible) return false;
            return true;
        }

        internal IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>(Nodes.Reverse());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                for (var i = node.Nodes.Count - 1; i >= 0; i--) stack.Push(node.Nodes[i]);
            }
        }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode?.Tag as TreeListNode; }
            set { SetFocusedNode(value); }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            var before = new BeforeFocusNodeEventArgs(FocusedNode, node);
            BeforeFocusNode?.Invoke(this, before);
            if (!before.CanFocus) return;
            SelectedNode = node?.ViewNode;
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public event BeforeFocusNodeEventHandler BeforeFocusNode;

        public event BeforeCollapseEventHandler BeforeCollapse;

        public event NodeEventHandler AfterExpand;

        public event BeforeCheckNodeEventHandler BeforeCheckNode;

        public event NodeEventHandler AfterCheckNode;

        public event CellValueChangedEventHandler CellValueChanging;

        public event CellValueChangedEventHandler CellValueChanged;

        public event FilterNodeEventHandler FilterNode;

        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        public event CustomDrawNodeButtonEventHandler CustomDrawNodeButton;

        public event CustomDrawNodeIndentEventHandler CustomDrawNodeIndent;

        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;

        /// <summary>Adds a node with the values (one per column, in column order) under <paramref name="parentNode"/> (null for a root).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, parentNode) { Id = nextId++ };
            if (nodeData is object[] values)
                for (var i = 0; i < values.Length && i < Columns.Count; i++) node[Columns[i]] = values[i];
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        /// <summary>Adds a node as <see cref="AppendNode(object, TreeListNode)"/> does, keeping <paramref name="tag"/> as its Tag.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var node = AppendNode(nodeData, parentNode);
            node.Tag = tag;
            return node;
        }

        public void ClearNodes()
        {
            Nodes.Clear();
        }

        /// <summary>Sets a node's check state, and (when asked) its children's and its parents' to match.</summary>
        public void SetNodeCheckState(TreeListNode node, CheckState state, bool recursive)
        {
            node.CheckState = state;
            if (!recursive) return;
            foreach (var child in node.Nodes) SetNodeCheckState(child, state, true);
            for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                var states = parent.Nodes.Select(child => child.CheckState).Distinct().ToList();
                parent.CheckState = states.Count == 1 ? states[0] : CheckState.Indeterminate;
            }
        }

        public new void ExpandAll()
        {
            base.ExpandAll();
        }

        /// <summary>Asks FilterNode for each node whether to show it.</summary>
        public void FilterNodes()
        {
            BeginUpdate();
            try
            {
                foreach (var node in AllNodes().ToList())
                {
                    var e = new FilterNodeEventArgs(node);
                    FilterNode?.Invoke(this, e);
                    if (e.Handled) node.Visible = e.NodeVisible;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        public void NodesIterator(TreeListOperation operation)
        {
            foreach (var node in AllNodes().ToList())
                if (operation.NeedsVisitChildren(node) || node.ParentNode == null) operation.Execute(node);
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = HitTest(point);
            var info = new TreeListHitInfo { Node = hit.Node?.Tag as TreeListNode };
            info.HitInfoType = info.Node == null ? HitInfoType.EmptyRow
                : hit.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button
                : hit.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.NodeCheckBox : HitInfoType.Cell;
            info.Column = Columns.FirstOrDefault(c => c.Visible);
            return info;
        }

        public new void BeginUpdate()
        {
            updateCount++;
            base.BeginUpdate();
        }

        public new void EndUpdate()
        {
            base.EndUpdate();
            if (updateCount > 0 && --updateCount == 0) RefreshNodes();
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>Shows the visible nodes in the tree view.</summary>
        internal void RefreshNodes()
        {
            if (updateCount > 0) return;
            CheckBoxes = OptionsView.ShowCheckBoxes;
            var focused = FocusedNode;
            syncing = true;
            try
            {
                base.Nodes.Clear();
                Fill(base.Nodes, Nodes);
            }
            finally
            {
                syncing = false;
            }
            if (focused != null && IsShown(focused)) SelectedNode = focused.ViewNode;
        }

        private static void Fill(TreeNodeCollection target, TreeListNodes source)
        {
            foreach (var node in source)
            {
                node.ViewNode.Nodes.Clear();
                if (!node.Visible) continue;
                node.RefreshText();
                target.Add(node.ViewNode);
                node.ViewNode.Checked = node.CheckState == CheckState.Checked;
                Fill(node.ViewNode.Nodes, node.Nodes);
            }
        }

        internal void RefreshTexts()
        {
            foreach (var node in AllNodes()) node.RefreshText();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (syncing) return;
            var node = e.Node?.Tag as TreeListNode;
            Selection.Clear();
            if (node != null) Selection.Add(node);
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(null, node));
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCheck(e);
            if (syncing || !(e.Node?.Tag is TreeListNode node)) return;
            var next = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            var args = new CheckNodeEventArgs(node, node.CheckState, next);
            BeforeCheckNode?.Invoke(this, args);
            e.Cancel = !args.CanCheck;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (syncing || !(e.Node?.Tag is TreeListNode node)) return;
            syncing = true;
            try
            {
                var state = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
                if (OptionsBehavior.AllowRecursiveNodeChecking) SetNodeCheckState(node, state, true);
                else node.CheckState = state;
            }
            finally
            {
                syncing = false;
            }
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCollapse(e);
            if (syncing || !(e.Node?.Tag is TreeListNode node)) return;
            var args = new BeforeCollapseEventArgs(node);
            BeforeCollapse?.Invoke(this, args);
            e.Cancel = !args.CanCollapse;
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (!syncing && e.Node?.Tag is TreeListNode node) AfterExpand?.Invoke(this, new NodeEventArgs(node));
        }
    }
}
