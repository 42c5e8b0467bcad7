/*
 * Condition rule that fails when the value equals the given value, using the caller's error text
 * as a critical error; disabled controls always pass.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class NotEqualsValidationRule : ConditionValidationRule
    {
        public NotEqualsValidationRule(object value, string errorText)
        {
            ConditionOperator = ConditionOperator.NotEquals;
            Value1 = value;
            ErrorType = ErrorType.Critical;
            ErrorText = errorText;
        }

        public override bool Validate(Control control, object value)
        {
            return !control.Enabled || base.Validate(control, value);
        }
    }
}
