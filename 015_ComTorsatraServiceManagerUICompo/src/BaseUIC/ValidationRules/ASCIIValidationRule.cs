/*
 * Accepts null, and any string for which StringUtils.IsTrimmedEmptyString or IsASCIIString returns
 * true; any other string fails as a critical error with the ASCII_ERROR text.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class ASCIIValidationRule : ValidationRule
    {
        public ASCIIValidationRule()
        {
            ErrorText = Resources.ASCII_ERROR;
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            if (value == null)
            {
                return true;
            }
            if (!(value is string))
            {
                // A non-string value throws TorsatraException instead of failing validation, so
                // this rule should be bound only to string-valued editors.
                throw new TorsatraException(string.Format("Invalid type {0} for {1}", value.GetType(), GetType()));
            }
            string str = (string) value;
            return StringUtils.IsTrimmedEmptyString(str) || StringUtils.IsASCIIString(str);
        }
    }
}
