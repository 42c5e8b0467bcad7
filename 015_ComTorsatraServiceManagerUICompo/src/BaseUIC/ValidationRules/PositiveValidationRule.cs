/*
 * Condition rule that requires a value greater than zero, reporting a critical error.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class PositiveValidationRule : ConditionValidationRule
    {
        public PositiveValidationRule()
            : base()
        {
            ConditionOperator = ConditionOperator.Greater;
            Value1 = 0;
            ErrorText = Resources.VALUE_MUST_BE_POSITIVE;
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            // Disabled controls and read-only BaseEdit controls pass. For other control types the
            // as-cast yields null, null == true is false, and the condition is checked.
            return !control.Enabled || (control as DevExpress.XtraEditors.BaseEdit)?.ReadOnly == true || base.Validate(control, value);
        }
    }
}
