/*
 * Requires a decimal value strictly below a bound that is read from a delegate on each call.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class LessThanFuncDecimalValidationRule : ValidationRule
    {
        private readonly Func<decimal> max;

        public LessThanFuncDecimalValidationRule(Func<decimal> maxValue)
        {
            ErrorType = ErrorType.Critical;
            max = maxValue;
        }


        public override bool Validate(Control control, object value)
        {
            // A null or non-decimal value fails without updating ErrorText.
            if (!(value is decimal))
                return false;
            decimal maxDecimalValue = max.Invoke();
            ErrorText = string.Format(Resources.VALUE_MUST_BE_LESS_THAN, NumericUtils.DecimalToString(maxDecimalValue));
            // Strict comparison. Example: a bound of 10 rejects 10 and accepts 9.99; the message
            // shows the bound just read.
            return (decimal) value < maxDecimalValue;
        }
    }
}
