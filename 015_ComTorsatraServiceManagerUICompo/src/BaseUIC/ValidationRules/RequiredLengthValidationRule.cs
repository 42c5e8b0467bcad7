/*
 * Requires a non-blank string of exactly the given length; disabled controls always pass.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class RequiredLengthValidationRule : ConditionValidationRule
    {
        private readonly int requiredLength;

        public RequiredLengthValidationRule(string propertyName, int requiredLength)
        {
            this.requiredLength = requiredLength;
            ErrorText = string.Format("{0} must contain {1} characters", propertyName, requiredLength);
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            string str = (string) value;
            // Example: with a required length of 4, "1234" passes, while "123" and "    " fail.
            // Null fails, and non-string values throw on the cast.
            return !control.Enabled || (!string.IsNullOrWhiteSpace(str) && str.Length == requiredLength);
        }
    }
}
