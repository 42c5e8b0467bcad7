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
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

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
                // The stub turns every row into a root node and never reads KeyFieldName,
                // ParentFieldName or ChildListFieldName. DevExpress, by contrast, builds the node
                // hierarchy from those fields.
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
            focusing = true;
            try
            {
                SelectedNode = node?.ViewNode;
            }
            finally
            {
                focusing = false;
            }
        }

        private bool focusing;

        /// <summary>A node the user selects in the view is asked for through BeforeFocusNode too.</summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (syncing || focusing) return;
            var before = new BeforeFocusNodeEventArgs(FocusedNode, e.Node?.Tag as TreeListNode);
            BeforeFocusNode?.Invoke(this, before);
            e.Cancel = !before.CanFocus;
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
            var node = CreateNode(nextId++, parentNode?.Nodes ?? Nodes, null);
            if (nodeData is object[] values)
                for (var i = 0; i < values.Length && i < Columns.Count; i++) node[Columns[i]] = values[i];
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        /// <summary>Makes a node for <see cref="AppendNode(object, TreeListNode)"/>; a derived list makes its own kind.</summary>
        protected virtual TreeListNode CreateNode(int nodeID, TreeListNodes owner, object tag)
        {
            return new TreeListNode(nodeID, owner);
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

        public TreeListNodesIterator NodesIterator => new TreeListNodesIterator(AllNodes().ToList());

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = HitTest(point);
            var info = new TreeListHitInfo { Node = hit.Node?.Tag as TreeListNode };
            info.HitInfoType = info.Node == null ? HitInfoType.EmptyRow
                : hit.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button
                : hit.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.NodeCheckBox : HitInfoType.Cell;
            // The stub always reports the first visible column, whatever the point. DevExpress
            // reports the column that lies under the point.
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
            if (focused == null || !IsShown(focused)) return;
            focusing = true;
            try
            {
                SelectedNode = focused.ViewNode;
            }
            finally
            {
                focusing = false;
            }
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
            // The stub always passes null as the old node. In DevExpress, FocusedNodeChanged
            // arguments carry the previously focused node in OldNode.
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

        private readonly Dictionary<TreeListColumn, string> columnErrors = new Dictionary<TreeListColumn, string>();

        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();

        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();

        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();

        public ToolTipController ToolTipController { get; set; }

        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>The field holding a row's parent key, for self-referencing data.</summary>
        public string ParentFieldName { get; set; }

        /// <summary>The field holding a row's child list, for hierarchical data.</summary>
        public string ChildListFieldName { get; set; }

        /// <summary>The parent key of the root rows.</summary>
        public object RootValue { get; set; }

        /// <summary>The column of the focused cell.</summary>
        public TreeListColumn FocusedColumn { get; set; }

        /// <summary>The value of the focused cell.</summary>
        public object FocusedValue => FocusedNode == null || FocusedColumn == null ? null : FocusedNode.GetValue(FocusedColumn);

        /// <summary>The editor of the cell being edited; cells here are not edited in place.</summary>
        public DevExpress.XtraEditors.BaseEdit ActiveEditor => null;

        public event AfterDragNodeEventHandler AfterDragNode;

        public event BeforeDragNodeEventHandler BeforeDragNode;

        public event CompareNodeValuesEventHandler CompareNodeValues;

        public event CustomDrawRowFooterCellEventHandler CustomDrawRowFooterCell;

        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;

        public event GetCustomNodeCellEditEventHandler CustomNodeCellEditForEditing;

        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        public event NodeChangedEventHandler NodeChanged;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event EventHandler SelectionChanged;

        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        /// <summary>Adds a node under the node of id <paramref name="parentNodeId"/> (-1 for a root).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            var node = AppendNode(nodeData, FindNodeByID(parentNodeId));
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.Add));
            return node;
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        /// <summary>Removes a node (and its children) from the tree.</summary>
        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            (node.ParentNode?.Nodes ?? Nodes).Remove(node);
            RefreshNodes();
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, NodeChangeTypeEnum.Remove));
        }

        public void DeleteSelectedNodes()
        {
            foreach (var node in Selection.ToList()) DeleteNode(node);
        }

        public void ClearSelection()
        {
            Selection.Clear();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Focuses and selects a node.</summary>
        public void SelectNode(TreeListNode node)
        {
            if (node == null) return;
            if (!Selection.Contains(node)) Selection.Add(node);
            FocusedNode = node;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public TreeListNode FindNode(Predicate<TreeListNode> match)
        {
            return AllNodes().FirstOrDefault(node => match(node));
        }

        public TreeListNode FindNodeByID(int id)
        {
            return AllNodes().FirstOrDefault(node => node.Id == id);
        }

        /// <summary>The data row a bound node shows.</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            return node?.Tag;
        }

        /// <summary>The data row of the node of id <paramref name="nodeId"/>.</summary>
        public object GetRow(int nodeId)
        {
            return GetDataRecordByNode(FindNodeByID(nodeId));
        }

        public object GetFocusedRow()
        {
            return GetDataRecordByNode(FocusedNode);
        }

        /// <summary>The column's footer summary over <paramref name="nodes"/> (sum, count, min, max or average of the numbers).</summary>
        public object GetGroupSummaryValue(TreeListColumn column, TreeListNodes nodes)
        {
            var values = nodes.Select(node => node.GetValue(column)).Where(value => value != null && !(value is DBNull)).ToList();
            switch (column.RowFooterSummary)
            {
                case SummaryItemType.Count: return values.Count;
                case SummaryItemType.Min: return values.Count == 0 ? null : (object)values.Min(Convert.ToDecimal);
                case SummaryItemType.Max: return values.Count == 0 ? null : (object)values.Max(Convert.ToDecimal);
                case SummaryItemType.Average: return values.Count == 0 ? null : (object)values.Average(Convert.ToDecimal);
                default: return values.Sum(Convert.ToDecimal);
            }
        }

        /// <summary>The column's summary over the root nodes.</summary>
        public object GetSummaryValue(TreeListColumn column)
        {
            return GetGroupSummaryValue(column, Nodes);
        }

        public void RefreshDataSource()
        {
            DataSource = DataSource;
        }

        /// <summary>Shows every node's values again, then repaints.</summary>
        public void Refresh(bool recreateNodes)
        {
            RefreshNodes();
            Refresh();
        }

        /// <summary>Shows a node's values again.</summary>
        public void RefreshNode(TreeListNode node)
        {
            node?.RefreshText();
        }

        public void InvalidateNode(TreeListNode node)
        {
            RefreshNode(node);
            Invalidate();
        }

        public void InvalidateNodes()
        {
            RefreshTexts();
            Invalidate();
        }

        /// <summary>Expands the node's parents and scrolls it into view.</summary>
        public void MakeNodeVisible(TreeListNode node)
        {
            for (var parent = node?.ParentNode; parent != null; parent = parent.ParentNode) parent.Expanded = true;
            node?.ViewNode.EnsureVisible();
        }

        /// <summary>Focuses the first node and returns it.</summary>
        public TreeListNode MoveFirst()
        {
            var node = Nodes.FirstNode;
            if (node != null) FocusedNode = node;
            return node;
        }

        /// <summary>Moves a node to another place among its siblings.</summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            var siblings = node.ParentNode?.Nodes ?? Nodes;
            if (!siblings.Remove(node)) return;
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), node);
            RefreshNodes();
        }

        /// <summary>Marks (or, with an empty text, clears) an error on a column of the focused node.</summary>
        public void SetColumnError(TreeListColumn column, string errorText)
        {
            // The stub keeps errors per column only, so GetColumnError returns the same text
            // whichever node is focused. DevExpress sets the error on that column's cell of the
            // focused node.
            if (string.IsNullOrEmpty(errorText)) columnErrors.Remove(column);
            else columnErrors[column] = errorText;
        }

        public string GetColumnError(TreeListColumn column)
        {
            return columnErrors.TryGetValue(column, out var error) ? error : string.Empty;
        }

        /// <summary>Ends editing, after a <see cref="ValidatingEditor"/> check of the focused value.</summary>
        public void CloseEditor()
        {
            if (ValidatingEditor == null) return;
            var e = new BaseContainerValidateEditorEventArgs(FocusedValue);
            ValidatingEditor(this, e);
            if (!e.Valid && FocusedColumn != null) SetColumnError(FocusedColumn, e.ErrorText);
        }

        /// <summary>Asks for the editor of the focused cell.</summary>
        public void ShowEditor()
        {
            // No in-place editor ever opens in the stub; it only raises ShowingEditor, the custom
            // cell-edit events and ShownEditor. DevExpress opens an editor in the focused cell.
            if (FocusedNode == null || FocusedColumn == null) return;
            var showing = new System.ComponentModel.CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel) return;
            var e = new GetCustomNodeCellEditEventArgs(FocusedColumn, FocusedNode, FocusedColumn.ColumnEdit);
            CustomNodeCellEditForEditing?.Invoke(this, e);
            CustomNodeCellEdit?.Invoke(this, e);
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raised before the focused cell's editor opens; a handler may cancel it.</summary>
        public event System.ComponentModel.CancelEventHandler ShowingEditor;

        public event EventHandler ShownEditor;

        /// <summary>The text a cell shows, after <see cref="GetNodeDisplayValue"/>.</summary>
        public string GetNodeDisplayText(TreeListNode node, TreeListColumn column)
        {
            var e = new GetNodeDisplayValueEventArgs(column, node) { Value = node.GetValue(column) };
            GetNodeDisplayValue?.Invoke(this, e);
            return Convert.ToString(e.Value);
        }

        /// <summary>Asks <see cref="BeforeDragNode"/> whether a node may be dragged.</summary>
        public bool CanDragNode(TreeListNode node)
        {
            var e = new BeforeDragNodeEventArgs(node);
            BeforeDragNode?.Invoke(this, e);
            return e.CanDrag;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (OptionsDragAndDrop.DragNodesMode == DragNodesMode.None || !((e.Item as TreeNode)?.Tag is TreeListNode node) || !CanDragNode(node)) return;
            DoDragDrop(node, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (e.Data.GetDataPresent(typeof(TreeListNode))) e.Effect = DragDropEffects.Move;
        }

        /// <summary>Drops a dragged node under the node at the drop point.</summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (!(e.Data.GetData(typeof(TreeListNode)) is TreeListNode node)) return;
            var target = CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node;
            for (var n = target; n != null; n = n.ParentNode) if (n == node) return;
            (node.ParentNode?.Nodes ?? Nodes).Remove(node);
            (target?.Nodes ?? Nodes).Add(node);
            RefreshNodes();
            AfterDragNode?.Invoke(this, new NodeEventArgs(node));
        }

        private DevExpress.Utils.ImageCollection stateImages;

        /// <summary>The images of the nodes' state (an image collection or image list).</summary>
        public new object StateImageList
        {
            get { return (object)stateImages ?? base.StateImageList; }
            set
            {
                stateImages = value as DevExpress.Utils.ImageCollection;
                base.StateImageList = value as ImageList;
            }
        }

        public new event NodeEventHandler AfterCollapse;

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (e.Node?.Tag is TreeListNode node) AfterCollapse?.Invoke(this, new NodeEventArgs(node));
        }

        /// <summary>Adds a node under the node of id <paramref name="parentNodeId"/> (-1 for a root), keeping <paramref name="tag"/>.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag)
        {
            var node = AppendNode(nodeData, parentNodeId);
            node.Tag = tag;
            return node;
        }
    }
}
