/*
 * Compares this editor's value with a second editor's value and requires this value to be less
 * than or equal to it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.General;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class RangeValidationRule : CompareAgainstControlValidationRule
    {
        public RangeValidationRule(BaseEdit toEdit)
            : base()
        {
            CompareControlOperator = CompareControlOperator.LessOrEqual;
            Control = toEdit;
            ErrorText = Resources.TO_VALUE_MUST_BE_GREATER_THAN_FROM_VALUE;
        }

        private BaseEdit ToEdit
        {
            get { return (BaseEdit) Control; }
        }

        public override bool Validate(Control control, object value)
        {
            // The comparison runs only when the control is enabled and both values are non-null;
            // otherwise the rule passes. Example: a from value of 5 and a to value of 3 fails.
            return !control.Enabled || value == null || ToEdit.EditValue == null || base.Validate(control, value);
        }
    }
}
