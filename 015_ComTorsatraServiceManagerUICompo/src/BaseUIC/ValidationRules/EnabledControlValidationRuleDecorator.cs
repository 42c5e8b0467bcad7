/*
 * Wraps any rule so it is skipped while the control is disabled, and takes on the wrapped rule's
 * error text and type.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class EnabledControlValidationRuleDecorator : ValidationRule
    {
        private readonly ValidationRule rule;

        public EnabledControlValidationRuleDecorator(ValidationRule rule)
        {
            this.rule = rule;
        }

        public override bool Validate(Control control, object value)
        {
            bool isValid = !control.Enabled || rule.Validate(control, value);
            // Copied after every call, even when the control is disabled, so text set inside the
            // wrapped rule's Validate is picked up.
            ErrorText = rule.ErrorText;
            ErrorType = rule.ErrorType;
            return isValid;
        }
    }
}
