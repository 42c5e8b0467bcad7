/*
 * Edits an IGroupedMultiSelector through a popup container that hosts a grouped checked list. The
 * popup is filled with the nodes of the selector's Dictionary, and its SelectedItems are checked.
 * When the popup closes, the checked values are written back to SelectedItems.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    public class GroupedMultiSelectorGuiConverter : BasePopupEditGUIConverter<IGroupedMultiSelector, PopupContainerEdit>
    {
        #region Constructors

        public GroupedMultiSelectorGuiConverter()
        {
            control = new PopupContainerEdit();
            checkedListBoxControl = new GroupedCheckedListBoxControl();
            Init();
        }
        #endregion

        #region Protected Methods

        protected override void InitPopupControl()
        {
            checkedListBoxControl.AddNodes(value.Dictionary);
            DevExpressControlHelper.InitPopupContainerEdit(control, checkedListBoxControl);
            checkedListBoxControl.SetCheckedValues(value.SelectedItems);
            control.EditValue = value.ToString();
        }

        protected override void Close()
        {
            // SelectedItems is overwritten on every accepted close; the base class then decides
            // from the description whether a change is reported.
            value.SelectedItems = checkedListBoxControl.GetCheckedValues();
        }

        #endregion

        #region Protected Fields

        protected readonly GroupedCheckedListBoxControl checkedListBoxControl;

        #endregion
    }
}
