/*
 * Edits an IThreeStateMultiSelector through a popup container holding a multistate checkbox list.
 * Each Dictionary entry becomes a list item, and then each node's state is set from States by the
 * node's Tag. When the popup closes, each node's state is collected by Tag into a new dictionary,
 * which is assigned to States.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.FilterControls;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    internal class ThreeStatesMultiSelectorGuiConverter : BasePopupEditGUIConverter<IThreeStateMultiSelector, PopupContainerEdit>
    {
        #region Constructors

        public ThreeStatesMultiSelectorGuiConverter()
        {
            control = new PopupContainerEdit();
            multiStateCheckboxListControl = new MultistateCheckboxListControl();
            Init();
        }
        #endregion

        #region Protected Methods

        protected override void InitPopupControl()
        {
            // Cleared first so refilling for a new Value does not duplicate items.
            multiStateCheckboxListControl.ClearItems();
            foreach (var element in value.Dictionary)
            {
                multiStateCheckboxListControl.AddItem(element.Key, element.Value);
            }

            multiStateCheckboxListControl.UpdateControl();
            DevExpressControlHelper.InitPopupContainerEdit(control, multiStateCheckboxListControl);

            foreach (var node in multiStateCheckboxListControl.Nodes)
            {
                multiStateCheckboxListControl.SetValue(node, value.States[node.Tag]);
            }

            control.EditValue = value.ToString();
        }

        protected override void Close()
        {
            // Dictionary.Add throws on a repeated key, so node tags must be unique; a new
            // dictionary replaces States rather than the old one being altered.
            var elements = new Dictionary<object, bool?>();
            foreach (var node in multiStateCheckboxListControl.Nodes)
            {
                elements.Add(node.Tag, multiStateCheckboxListControl.GetValue(node));
            }

            value.States = elements;
        }
        #endregion

        #region Private Fields

        private readonly MultistateCheckboxListControl multiStateCheckboxListControl;

        #endregion
    }
}
