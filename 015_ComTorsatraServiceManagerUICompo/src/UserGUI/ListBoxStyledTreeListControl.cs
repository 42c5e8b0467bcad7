using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// A list of values shown as a list box: each row shows a value's text, a mark while the value
    /// is changed and a delete column (the Delete key). The owner is asked before the selection
    /// moves (BeforeSelectItem, told whether an item is being deleted) and before a row is deleted
    /// (Delete).
    /// </summary>
    public class ListBoxStyledTreeListControl : XtraUserControl
    {
        private const string CHANGED_MARK = "*";
        private const string DELETE_MARK = "x";

        private readonly TreeList treeList;
        private readonly TreeListColumn valueColumn;
        private readonly TreeListColumn changedColumn;
        private readonly TreeListColumn deleteColumn;
        private bool deleting;

        public ListBoxStyledTreeListControl()
        {
            treeList = new TreeList { Dock = DockStyle.Fill };
            valueColumn = treeList.Columns.AddField("Value");
            changedColumn = treeList.Columns.AddField("Changed");
            deleteColumn = treeList.Columns.AddField("Delete");
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowRoot = false;
            treeList.BeforeFocusNode += TreeListBeforeFocusNode;
            treeList.FocusedNodeChanged += (sender, e) => SelectedItemChanged?.Invoke();
            treeList.KeyDown += TreeListKeyDown;
            Controls.Add(treeList);
        }

        /// <summary>
        /// Asked before the selected row is deleted from the list; false keeps it.
        /// </summary>
        public Func<bool> Delete { get; set; }

        public Action SelectedItemChanged { get; set; }

        /// <summary>
        /// Asked before another row is selected, with true while a row is being deleted; false keeps
        /// the current selection.
        /// </summary>
        public Func<bool, bool> BeforeSelectItem { get; set; }

        public bool IsEmpty => treeList.Nodes.Count == 0;

        public bool FirstItemSelected => treeList.FocusedNode != null && treeList.FocusedNode == treeList.Nodes.FirstNode;

        public bool LastItemSelected => treeList.FocusedNode != null && treeList.FocusedNode == treeList.Nodes.LastNode;

        /// <summary>
        /// Appends the values and selects <paramref name="selectedValue"/>, or the first row when it
        /// is not among them.
        /// </summary>
        public void AddValues<T>(IEnumerable<T> values, T selectedValue)
        {
            treeList.BeginUpdate();
            foreach (var value in values)
            {
                Append(value);
            }
            treeList.EndUpdate();
            SelectNode(FindNode(selectedValue) ?? treeList.Nodes.FirstNode);
        }

        /// <summary>
        /// Appends the value and selects it.
        /// </summary>
        public void AddValue(object value)
        {
            SelectNode(Append(value));
        }

        public ICollection<T> GetValues<T>()
        {
            return treeList.Nodes.Select(node => (T)node.Tag).ToList();
        }

        public T GetSelectedValue<T>()
        {
            var node = treeList.FocusedNode;
            return node == null ? default(T) : (T)node.Tag;
        }

        /// <summary>
        /// Shows the values' current texts.
        /// </summary>
        public void UpdateItems()
        {
            foreach (var node in treeList.Nodes)
            {
                node.SetValue(valueColumn, node.Tag);
            }
        }

        public void SetChangedValueIconTooTip(string toolTip)
        {
            changedColumn.Caption = toolTip;
        }

        public void HideDeleteColumn()
        {
            deleteColumn.Visible = false;
            treeList.InvalidateNodes();
        }

        public void ShowChangedValueIcon(object value)
        {
            FindNode(value)?.SetValue(changedColumn, CHANGED_MARK);
        }

        /// <summary>
        /// Shows or clears the changed mark of the selected row.
        /// </summary>
        public void ShowChangedValueIcon(bool changed)
        {
            treeList.FocusedNode?.SetValue(changedColumn, changed ? CHANGED_MARK : null);
        }

        /// <summary>
        /// Moves the selected row one place up.
        /// </summary>
        public void SelectPreveItem()
        {
            MoveSelected(-1);
        }

        /// <summary>
        /// Moves the selected row one place down.
        /// </summary>
        public void SelectNextItem()
        {
            MoveSelected(1);
        }

        /// <summary>
        /// Removes the selected row and selects the next one (or the previous one at the end).
        /// </summary>
        public void DeleteSelectedItem()
        {
            var node = treeList.FocusedNode;
            if (node == null)
            {
                return;
            }
            var next = node.NextNode ?? node.PrevNode;
            deleting = true;
            try
            {
                treeList.Nodes.Remove(node);
                SelectNode(next);
            }
            finally
            {
                deleting = false;
            }
            if (next == null)
            {
                SelectedItemChanged?.Invoke();
            }
        }

        private TreeListNode Append(object value)
        {
            var node = treeList.AppendNode(new[] { value, null, DELETE_MARK }, null, value);
            return node;
        }

        private TreeListNode FindNode(object value)
        {
            return value == null ? null : treeList.Nodes.FirstOrDefault(node => Equals(node.Tag, value));
        }

        private void SelectNode(TreeListNode node)
        {
            if (node != null)
            {
                treeList.FocusedNode = node;
            }
        }

        private void MoveSelected(int offset)
        {
            var node = treeList.FocusedNode;
            if (node == null)
            {
                return;
            }
            var index = treeList.Nodes.IndexOf(node) + offset;
            if (index < 0 || index >= treeList.Nodes.Count)
            {
                return;
            }
            treeList.SetNodeIndex(node, index);
            treeList.FocusedNode = node;
        }

        private void TreeListBeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (e.OldNode != null && e.OldNode != e.Node && BeforeSelectItem != null)
            {
                e.CanFocus = BeforeSelectItem(deleting);
            }
        }

        private void TreeListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || !deleteColumn.Visible || treeList.FocusedNode == null)
            {
                return;
            }
            if (Delete == null || Delete())
            {
                DeleteSelectedItem();
            }
        }
    }
}
