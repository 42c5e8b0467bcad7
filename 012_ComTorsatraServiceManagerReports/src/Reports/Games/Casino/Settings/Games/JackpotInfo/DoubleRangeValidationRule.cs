/*
 * A validation rule that compares two numeric text boxes and passes only when the validated
 * control's number is not below the compared control's.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    class DoubleRangeValidationRule : CompareAgainstControlValidationRule
    {
        public override bool Validate(Control control, object value)
        {
            var first = NumericUtils.ParseDouble(control.Text); 
            // Control is the inherited comparison control, not the control parameter. The value
            // argument is ignored and both texts are parsed instead: 5 against 3 passes, 3 against
            // 3 passes, 3 against 5 fails.
            var second = NumericUtils.ParseDouble(Control.Text);
            return first >= second;
        }
    }
}
