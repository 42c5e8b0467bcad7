/*
 * Requires a non-blank string whose length lies between minLength and maxLength inclusive;
 * disabled controls always pass.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class RequiredLengthRangeValidationRule : ConditionValidationRule
    {
        private readonly int minLength;
        private readonly int maxLength;

        public RequiredLengthRangeValidationRule(string propertyName, int minLength, int maxLength)
        {
            this.minLength = minLength;
            this.maxLength = maxLength;

            ErrorText = string.Format("{0} must contain from {1} to {2} characters", propertyName, minLength, maxLength);
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            string str = (string) value;
            // Example: with limits 3 and 5, "abcd" passes, "ab" fails, and "   " fails because it
            // is whitespace only, even though its length is 3. Non-string values throw on the
            // cast.
            return !control.Enabled ||
                   (!string.IsNullOrWhiteSpace(str) && str.Length >= minLength && str.Length <= maxLength);
        }
    }
}
