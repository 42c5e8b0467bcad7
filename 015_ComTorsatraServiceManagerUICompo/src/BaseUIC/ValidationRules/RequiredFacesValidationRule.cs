/*
 * Requires the value to be a non-empty collection, whether or not the control is enabled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class RequiredFacesValidationRule : ConditionValidationRule
    {
        public RequiredFacesValidationRule()
        {
            ConditionOperator = ConditionOperator.IsNotBlank;
            ErrorText = "At least one face must be specified.";
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            // The direct cast throws if the value is not an ICollection<object>. A null value
            // passes the cast and then fails the check.
            ICollection<object> collection = (ICollection<object>)value;
            return collection != null && collection.Any<object>();
        }
    }
}
