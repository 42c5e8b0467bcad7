/*
 * Edits an IGroupedSingleSelector through a popup container that hosts a grouped list box, where
 * the focused entry is the selection. Opening the popup focuses the current SelectedItem, and the
 * Return key closes the popup. On close, the focused value is copied back.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    internal sealed class GroupedSingleSelectorGUIConverter : BasePopupEditGUIConverter<IGroupedSingleSelector, PopupContainerEdit>
    {
        #region Constructors

        public GroupedSingleSelectorGUIConverter()
        {
            control = new PopupContainerEdit();
            Init();
            // Return closes the popup, so a choice can be confirmed from the keyboard.
            control.Properties.CloseUpKey = new KeyShortcut(Keys.Return);
            groupedCheckedListBoxControl = new GroupedListBoxControl();
            groupedCheckedListBoxControl.SetPopupContainerEdit(control);
        }
        #endregion

        #region Protected Methods

        protected override void InitPopupControl()
        {
            groupedCheckedListBoxControl.AddNodes(value.Dictionary);
            DevExpressControlHelper.InitPopupContainerEdit(control, groupedCheckedListBoxControl);
            groupedCheckedListBoxControl.SetFocusedValue(value.SelectedItem);
            control.EditValue = value.ToString();
        }

        protected override void Close()
        {
            var selectedItem = groupedCheckedListBoxControl.GetFocusedValue();
            // With no focused entry the previous SelectedItem is kept, so closing without a choice
            // leaves the value alone.
            if (selectedItem != null)
            {
                value.SelectedItem = selectedItem;
            }
        }
        #endregion

        #region Private Fields

        private readonly GroupedListBoxControl groupedCheckedListBoxControl;

        #endregion
    }
}
