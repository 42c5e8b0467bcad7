/*
 * Edits an IThreeStateGroupedMultiSelector, whose States map each key to true, false or null,
 * through a popup with a three-state grouped checked list. The popup is filled from Dictionary and
 * States, and closing it writes the list's states back. The shown text is built here from States
 * instead of from the value's ToString.
 */
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors;
using System.Text;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    public class ThreeStateGroupedMultiSelectorGuiConverter : BasePopupEditGUIConverter<IThreeStateGroupedMultiSelector, PopupContainerEdit>
    {
        #region Constructors

        public ThreeStateGroupedMultiSelectorGuiConverter()
        {
            control = new PopupContainerEdit();
            threeStateGroupedCheckedListBoxControl = new ThreeStateGroupedCheckedListBoxControl();
            Init();
        }

        #endregion

        #region Protected Methods

        protected override void InitPopupControl()
        {
            threeStateGroupedCheckedListBoxControl.AddNodes(value.Dictionary);
            DevExpressControlHelper.InitPopupContainerEdit(control, threeStateGroupedCheckedListBoxControl);
            // No EditValue is set here, because the base class sets it from GetDescription right
            // after this method.
            threeStateGroupedCheckedListBoxControl.SetStates(value.States);
        }

        protected override void Close()
        {
            value.States = threeStateGroupedCheckedListBoxControl.GetStates();
        }

        protected override string GetDescription()
        {
            // Example: A true, B false and C null give "[A, not B]", and all null gives "[any]";
            // entries appear in the enumeration order of States.
            var desc = new StringBuilder();
            foreach (var element in value.States)
            {
                // Null states are left out of the description.
                if (element.Value.HasValue)
                {
                    if (desc.Length != 0)
                    {
                        desc.Append(", ");
                    }
                    if(!element.Value.Value)
                    {
                        desc.Append("not ");
                    }
                    desc.Append(element.Key);
                }
            }
            if(desc.Length==0)
            {
                desc.Append("any");
            }
            return $"[{desc}]";
        }

        #endregion

        #region Private Fields

        private readonly ThreeStateGroupedCheckedListBoxControl threeStateGroupedCheckedListBoxControl;
        #endregion
    }
}
