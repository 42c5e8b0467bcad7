/*
 * Requires the value to be later than the current local time, as a critical error; a disabled
 * control always passes.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class DateTimeInFutureValidationRule : ConditionValidationRule
    {
        public DateTimeInFutureValidationRule()
        {
            ConditionOperator = ConditionOperator.Greater;
            ErrorText = "Must be later than current moment";
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            // Value1 is refreshed on every call so the comparison uses the moment of validation
            // rather than the time the rule was built.
            Value1 = TimeZoneManager.Instance.GetLocalNow();
            return !control.Enabled || base.Validate(control, value);
        }
    }
}
