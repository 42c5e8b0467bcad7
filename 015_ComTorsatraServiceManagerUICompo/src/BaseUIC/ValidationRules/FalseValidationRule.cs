/*
 * Fails every enabled control with the given text and passes only when the control is disabled;
 * the value is ignored.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class FalseValidationRule : ValidationRule
    {
        public FalseValidationRule(string errorText)
        {
            ErrorText = errorText;
        }

        public override bool Validate(Control control, object value)
        {
            return !control.Enabled;
        }
    }
}
