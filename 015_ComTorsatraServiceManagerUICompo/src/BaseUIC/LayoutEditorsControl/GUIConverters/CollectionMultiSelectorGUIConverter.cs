/*
 * Edits an ICollectionMultiSelector with a checked combo box. Each item of the collection becomes
 * a checkbox, checked when it is in SelectedItems. The combo's text is the selector's description
 * rather than a list of the checked items. When the popup closes, the checked items replace
 * SelectedItems, but only when at least one check state differs from the current selection.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    internal class CollectionMultiSelectorGUIConverter : BasePopupEditGUIConverter<ICollectionMultiSelector, CheckedComboBoxEdit>
    {
        #region Constructors

        private const int DEFAULT_WIDTH = 200;
        private const int OFFSET = 2;

        public CollectionMultiSelectorGUIConverter()
        {
            control = new CheckedComboBoxEdit();
            var properties = control.Properties;
            properties.ShowPopupCloseButton = false;
            properties.PopupSizeable = false;
            properties.ShowButtons = false;
            properties.NullText = NULL_TEXT;
            // Turned off so EditValue can hold the description text set in InitPopupControl
            // instead of following the checked items.
            properties.SynchronizeEditValueWithCheckedItems = false;
            
            Init();
        }

        #endregion

        #region Protected Methods

        protected override void InitPopupControl()
        {
            // Clearing first makes each Value assignment rebuild the list instead of appending to
            // it.
            control.Properties.Items.Clear();
            control.EditValue = null;
            var items = value.Items;
            var itemWidth = new List<int>();
            var propertyItems = control.Properties;
            var selectedItems = value.SelectedItems;
            foreach (var item in items)
            {
                var checkState = selectedItems.Contains(item);
                propertyItems.Items.Add(item, checkState);
                // Widths are measured with the control's own font so the popup can be widened to
                // fit the item text.
                itemWidth.Add(TextRenderer.MeasureText(item.ToString(), control.Font).Width);
            }
            var maxWidth = BLHelper.Max(itemWidth);
            // Example: if BLHelper.Max of the widths gives 250 and the control is 20 high, the
            // popup minimum width becomes 250 + 2*20 + 2 = 292; at 200 or less no minimum is set,
            // so one set by an earlier fill stays.
            if (DEFAULT_WIDTH < maxWidth)
            {
                maxWidth += 2 * control.Height + OFFSET;
                propertyItems.PopupFormMinSize = new System.Drawing.Size(maxWidth, 0);
            }
            control.EditValue= value.ToString();
        }

        protected override void Close()
        {
            // The first pass only looks for a difference, so an unchanged selection leaves the
            // existing SelectedItems object in place.
            var hasChanges = false;
            var selectedItems = value.SelectedItems.ToList();
            foreach (CheckedListBoxItem item in control.Properties.Items)
            {
                var realValue = item.Value;
                var isChecked = (item.CheckState == CheckState.Checked);
                if (selectedItems.Contains(realValue) != isChecked)
                {
                    hasChanges = true;
                    break;
                }
            }
            if (!hasChanges)
            {
                return;
            }
            // Rebuilt from the list's checked entries only, so previously selected values that are
            // not in the list are dropped.
            selectedItems = new List<object>();
            foreach (CheckedListBoxItem item in control.Properties.Items)
            {
                var realValue = item.Value;
                if (item.CheckState == CheckState.Checked)
                {
                    selectedItems.Add(realValue);
                }
            }
            value.SelectedItems = selectedItems;
        }
        #endregion
    }
}
