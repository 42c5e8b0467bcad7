/*
 * Delegates the check to a parameterless handler and ignores the value. A disabled control passes,
 * and a null handler fails.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class SuccessHandlerValidationRule : ValidationRule
    {
        public delegate bool SuccessHandler();

        private readonly SuccessHandler validate;

        public SuccessHandlerValidationRule(SuccessHandler validate, string error)
        {
            this.validate = validate;
            ErrorText = error;
        }

        public override bool Validate(Control control, object value)
        {
            return !control.Enabled || (validate != null && validate());
        }
    }
}
