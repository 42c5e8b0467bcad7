/*
 * Two DXErrorProvider rules that report a critical error, with a resource message by default.
 * RequiredValidationRule fails on a blank value and NullValidationRule on a value equal to 0. Both
 * accept any value while the control is disabled, so a disabled field never fails validation.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.Properties;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class RequiredValidationRule : ConditionValidationRule
    {
        public RequiredValidationRule()
            : this(Resources.VALUE_CANT_BE_EMPTY)
        {
        }

        public RequiredValidationRule(string errorText)
        {
            ConditionOperator = ConditionOperator.IsNotBlank;
            ErrorText = errorText;
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            return !control.Enabled || base.Validate(control, value);
        }
    }

    public class NullValidationRule : ConditionValidationRule
    {
        public NullValidationRule()
            : this(Resources.VALUE_CANT_BE_EMPTY)
        {
        }

        public NullValidationRule(string errorText)
        {
            // The condition is value not equal to Value1, so 0 fails and any other value passes.
            ConditionOperator = ConditionOperator.NotEquals;
            Value1 = 0;
            ErrorText = errorText;
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            return !control.Enabled || base.Validate(control, value);
        }
    }
}
