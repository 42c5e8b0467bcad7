/*
 * Requires a decimal value at or above a bound that is read from a delegate on each call, so the
 * bound can follow other inputs.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class GreateOrEqualeToFuncDecimalValidationRule : ValidationRule
    {
        private readonly Func<decimal> min;

        public GreateOrEqualeToFuncDecimalValidationRule(Func<decimal> minValue)
        {
            ErrorType = ErrorType.Critical;
            min = minValue;
        }

        public override bool Validate(Control control, object value)
        {
            // A null or non-decimal value fails without updating ErrorText.
            if (!(value is decimal))
                return false;
            decimal minDecimalValue = min.Invoke();
            // The error text is rebuilt with the bound just read. Example: a bound of 10 accepts
            // 10 and rejects 9.99.
            ErrorText = string.Format(Resources.VALUE_MUST_BE_GREATER_OR_EQUAL, NumericUtils.DecimalToString(minDecimalValue));
            return (decimal) value >= minDecimalValue;
        }
    }
}
