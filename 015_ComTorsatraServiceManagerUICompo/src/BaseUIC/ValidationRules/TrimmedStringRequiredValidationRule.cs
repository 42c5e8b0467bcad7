/*
 * Trims string values before the base required check, so whitespace-only input is treated as an
 * empty string. Disabled controls always pass.
 */
using System.Windows.Forms;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class TrimmedStringRequiredValidationRule : RequiredValidationRule
    {
        public TrimmedStringRequiredValidationRule()
        {
            ErrorText = Resources.VALUE_CANT_BE_EMPTY_OR_SPACES;
        }

        public override bool Validate(Control control, object value)
        {
            if (value is string)
                value = ((string)value).Trim();

            return !control.Enabled || base.Validate(control, value);
        }
    }
}
