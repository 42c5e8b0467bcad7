/*
 * Condition rule that requires a value between from and to, reporting a critical error that names
 * both limits.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.General;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class MinMaxValidationRule : ConditionValidationRule
    {
        public MinMaxValidationRule(decimal from, decimal to)
            : base()
        {
            Value1 = from;
            Value2 = to;
            ConditionOperator = ConditionOperator.Between;
            ErrorText = string.Format(Resources.VALUE_MUST_BE_BETWEEN, from, to);
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            // A null value counts as valid, so an empty optional field passes; any other value
            // goes to the Between check against Value1 and Value2.
            return value == null || base.Validate(control, value);
        }
    }
}
