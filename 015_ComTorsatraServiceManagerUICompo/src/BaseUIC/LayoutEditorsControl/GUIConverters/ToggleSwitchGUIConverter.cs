/*
 * Binds a bool to a DevExpress toggle switch: Value reads and writes IsOn, and the read-only flag
 * given to the constructor decides whether the user can flip it.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    internal class ToggleSwitchGUIConverter : SimpleEditGUIConverter<bool, ToggleSwitch>
    {
        public ToggleSwitchGUIConverter(bool isReadOnly)
        {
            control = new ToggleSwitch();
            control.Properties.ReadOnly = isReadOnly;
        }

        public override bool Value
        {
            get { return control.IsOn; }
            set
            {
                control.IsOn = value;
            }
        }
        
    }
}
