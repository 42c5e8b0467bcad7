/*
 * Turns the grouped checklist into a tri-state picker for leaf items. A click cycles unchecked,
 * checked, indeterminate, then back to unchecked, and leaf checkboxes use custom images. Leaf
 * states map to bool?, with Checked as true, Indeterminate as false and Unchecked as null.
 * SetStates and GetStates use this mapping with a dictionary keyed by each leaf's GetValue. Bulk
 * changes go through CheckNode inside BeginUpdate with filtering disabled, and both are undone in
 * finally blocks. Only the second level is visited, so deeper nodes are never read or set.
 */
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using CheckState = System.Windows.Forms.CheckState;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{
    #region Классы

    /// <summary>
    /// Отображает узлы в виде сгруппированного списка с возможностью выбора отдельных значений (три состояния)
    /// </summary>
    public class ThreeStateGroupedCheckedListBoxControl : BaseGroupedCheckedListBoxControl
    {
        #region Конструкторы

        public ThreeStateGroupedCheckedListBoxControl()
        {
            TreeList.ShowRootNodeCheckBox = false;

            TreeList.BeforeCheckNode += treeList_BeforeCheckNode;
            TreeList.CustomDrawNodeCheckBox += treeList_CustomDrawNodeCheckBox;

            // The clear-all link is shown from the start and wired to reset every leaf.
            ShowClearAll(true);
            ClearAllHyperLinkEdit.OpenLink += clearAllHyperLinkEdit_OpenLink;
        }

        #endregion

        #region Методы

        /// <summary>
        /// Inverse of the CheckState overload below: null gives Unchecked, false gives
        /// Indeterminate, and true gives Checked. A round trip through both returns the original
        /// value.
        /// </summary>
        private static CheckState Convert(bool? state)
        {
            if (state == null)
            {
                return CheckState.Unchecked;
            }

            return state.Value == false ? CheckState.Indeterminate : CheckState.Checked;
        }

        /// <summary>
        /// Any CheckState outside the three defined values throws.
        /// </summary>
        private static bool? Convert(CheckState checkState)
        {
            switch (checkState)
            {
                case CheckState.Checked:
                    return true;
                case CheckState.Indeterminate:
                    return false;
                case CheckState.Unchecked:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #region Работа с флажками

        /// <summary>
        /// Изменяет состояние трехступкенчатого флажка
        /// </summary>
        private static CheckState ChangeCheckState(CheckState prevCheckState)
        {
            // Example: an unchecked box clicked once becomes checked, a second click makes it
            // indeterminate, and a third click clears it.
            switch (prevCheckState)
            {
                case CheckState.Checked:
                    return CheckState.Indeterminate;
                case CheckState.Unchecked:
                    return CheckState.Checked;
                case CheckState.Indeterminate:
                    return CheckState.Unchecked;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #endregion

        #region Public методы

        /// <summary>
        /// Every leaf's value must be a key in states, or the indexer throws KeyNotFoundException.
        /// Keys with no matching leaf are ignored.
        /// </summary>
        public void SetStates(IReadOnlyDictionary<object, bool?> states)
        {
            // Batching the drawing and disabling filtering keep the many CheckNode calls from
            // redrawing or refiltering per node. The finally block restores both.
            TreeList.BeginUpdate();
            EnableFiltering(false);

            try
            {
                foreach (TreeListNode node in Nodes)
                {
                    foreach (TreeListNode child in node.Nodes)
                    {
                        var value = GetValue(child);
                        var checkState = Convert(states[value]);
                        CheckNode(child, checkState);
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
        /// The result holds one entry per leaf. Two leaves with the same value make Add throw
        /// ArgumentException.
        /// </summary>
        public IReadOnlyDictionary<object, bool?> GetStates()
        {
            var result = new Dictionary<object, bool?>();

            foreach (TreeListNode node in Nodes)
            {
                foreach (TreeListNode child in node.Nodes)
                {
                    var checkState = Convert(child.CheckState);
                    var value = GetValue(child);
                    result.Add(value, checkState);
                }
            }

            return result;
        }

        #endregion

        #region Протеджированные методы

        /// <summary>
        /// The link this control shows is the clear-all link.
        /// </summary>
        protected override void ShowLink(bool showLink)
        {
            ShowClearAll(showLink);
        }

        #endregion

        #region Actions

        private void clearAllHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled stops the editor's default link action, so only the reset
            // below runs.
            e.Handled = true;

            TreeList.BeginUpdate();
            EnableFiltering(false);

            try
            {
                // Only leaf nodes are unchecked. Their parents' counts are refreshed by each
                // CheckNode call.
                var nodes = Nodes.SelectMany(treeListNode => treeListNode.Nodes);
                foreach (var node in nodes)
                {
                    CheckNode(node, CheckState.Unchecked);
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
            // Replaces the tree's own toggle with the three-step cycle, so every click walks
            // through all three states.
            e.State = ChangeCheckState(e.PrevState);
        }

        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            var node = e.Node;
            var checkObjectInfo = (CheckObjectInfoArgs) e.ObjectArgs;

            // Leaf images follow the bool? mapping: indeterminate (false) shows checkbox_off,
            // checked (true) shows checkbox_on, and unchecked (null) shows checkbox_not_set.
            if (node.ParentNode != null)
            {
                checkObjectInfo.CheckStyle = CheckStyles.Style16;

                checkObjectInfo.PictureGrayed = Resources.checkbox_off;
                checkObjectInfo.PictureChecked = Resources.checkbox_on;
                checkObjectInfo.PictureUnchecked = Resources.checkbox_not_set;
            }
            else
            {
                // Root rows hold no state of their own here, since states are read and set only on
                // leaves. Their box is marked disabled and the event is flagged handled.
                checkObjectInfo.State = ObjectState.Disabled;
                e.Handled = true;
            }
        }

        #endregion
    }

    #endregion

}
