using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// Passes when this control or the paired edit passes the base required check, so at least one
    /// of the two must be filled.
    /// </summary>
    public class RequiredRangeValidationRule : RequiredValidationRule
    {
        private readonly BaseEdit edit;

        public RequiredRangeValidationRule(BaseEdit edit)
        {
            this.edit = edit;
        }

        public override bool Validate(Control control, object value)
        {
            // The paired edit is checked only if this control fails.
            return base.Validate(control, value) || base.Validate(edit, edit.EditValue);
        }
    }
}
