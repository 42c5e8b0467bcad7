/*
 * Applies the caller-configured condition only while the control is enabled; a disabled control
 * always passes.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class EnabledControlValidationRule : ConditionValidationRule
    {
        public override bool Validate(Control control, object value)
        {
            return !control.Enabled || base.Validate(control, value);
        }
    }
}
