/*
 * Edits a multi-selection through a checked combo box popup. InitPopupControl fills the list from
 * the selector's dictionary, checks the entries whose keys are currently selected, and widens the
 * popup when captions are long. Close compares the check states with the selector's selected ids
 * and writes a new id list back only when they differ. Edit value sync with checked items is off,
 * so the box shows the selector's ToString text rather than text built from the checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    #region ListSelectorGUIConverter

    public class ListSelectorGUIConverter : BasePopupEditGUIConverter<IMultiSelector, CheckedComboBoxEdit>
    {
        /// <summary>
        /// Captions wider than this many pixels trigger a wider popup.
        /// </summary>
        private const int DEFAULT_WIDTH = 200;
        private const int OFFSET = 2;

        #region Public Methods and Operators

        public ListSelectorGUIConverter()
        {
            control = new CheckedComboBoxEdit();
            RepositoryItemCheckedComboBoxEdit properties = control.Properties;
            properties.ShowPopupCloseButton = false;
            properties.PopupSizeable = false;
            properties.ShowButtons = false;
            properties.NullText = NULL_TEXT;
            properties.SynchronizeEditValueWithCheckedItems = false;
            properties.AllowHtmlDraw = DefaultBoolean.True;
            Init();
        }

        #endregion

        #region Protected Methods



        protected override  void Close()
        {
            var isEqual = true;
            // First pass stops at the first item whose check state disagrees with the current
            // selection; if none disagree, SetSelectedIds is skipped.
            var selectedIds = value.GetSelectedIds();
            foreach (CheckedListBoxItem item in control.Properties.Items)
            {
                var selectorItem = (SelectorItem)item.Value;
                bool isChecked = item.CheckState == CheckState.Checked;
                if (selectedIds.Contains(selectorItem.Id) != isChecked)
                {
                    isEqual = false;
                    break;
                }
            }

            if (isEqual)
            {
                return;
            }

            // Builds a fresh list rather than editing the old one, so ids come out in the popup's
            // item order, which follows the dictionary's enumeration order.
            selectedIds = new List<object>();
            foreach (CheckedListBoxItem item in control.Properties.Items)
            {
                var selectorItem = (SelectorItem)item.Value;
                if (item.CheckState == CheckState.Checked)
                {
                    selectedIds.Add(selectorItem.Id);
                }
            }

            value.SetSelectedIds(selectedIds);
        }

        protected override void InitPopupControl()
        {
            // Clears old items and text so each popup open rebuilds from the selector's current
            // dictionary and selection.
            control.Properties.Items.Clear();
            control.EditValue = null;
            IDictionary dictionary = value.Dictionary;
            ICollection<int> widths = new List<int>(dictionary.Count);
            RepositoryItemCheckedComboBoxEdit repositoryItem = control.Properties;
            IList ids = value.GetSelectedIds();
            foreach (DictionaryEntry item in dictionary)
            {
                object id = item.Key;
                bool isChecked = ids.Contains(id);
                SelectorItem selectorItem = new SelectorItem(id, item.Value);
                // The SelectorItem is stored as the item value, and Close casts it back to read
                // the id.
                repositoryItem.Items.Add(selectorItem, isChecked);
                int width = TextRenderer.MeasureText(item.Value.ToString(), control.Font).Width;
                widths.Add(width);
            }

            int maxWidth = BLHelper.Max(widths);
            // The popup is widened only when the longest caption exceeds 200 pixels. For example,
            // a 250-pixel caption in a 20-pixel-high control gives 250 + 2*20 + 2 = 292 as the
            // minimum popup width. A height of 0 leaves the height unconstrained.
            if (DEFAULT_WIDTH < maxWidth)
            {
                maxWidth += OFFSET * control.Height + OFFSET;
                repositoryItem.PopupFormMinSize = new Size(maxWidth, 0);
            }
            // Display text comes from the selector itself, because checked items are not
            // synchronized to the edit value.
            control.EditValue = value.ToString();
        }

        #endregion
        

    }

    #endregion
}
