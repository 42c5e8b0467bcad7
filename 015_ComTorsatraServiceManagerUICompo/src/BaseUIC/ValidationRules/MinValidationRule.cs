/*
 * Condition rule that requires a value greater than or equal to minValue, reporting a critical
 * error that names the limit.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.General;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class MinValidationRule : ConditionValidationRule
    {
        public MinValidationRule(decimal minValue)
            : base()
        {
            Value1 = minValue;
            ConditionOperator = ConditionOperator.GreaterOrEqual;
            ErrorText = string.Format(Resources.VALUE_MUST_BE_GREATER_OR_EQUAL, minValue);
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            // A null value counts as valid, so an empty field passes. Example: a limit of 0
            // accepts 0 and null and rejects -1.
            return value == null || base.Validate(control, value);
        }
    }
}
