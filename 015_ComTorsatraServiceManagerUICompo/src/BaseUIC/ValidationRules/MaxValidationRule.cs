/*
 * Condition rule that passes values less than or equal to maxValue, reporting a critical error
 * whose text includes the limit. Example: a limit of 100 accepts 100 and rejects 100.01.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.General;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class MaxValidationRule : ConditionValidationRule
    {
        public MaxValidationRule(decimal maxValue)
            : base()
        {
            Value1 = maxValue;
            ConditionOperator = ConditionOperator.LessOrEqual;
            ErrorText = string.Format(Resources.VALUE_MUST_BE_LESS_OR_EQUAL, maxValue);
            ErrorType = ErrorType.Critical;
        }
    }
}
