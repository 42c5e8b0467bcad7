/*
 * Checks a value against a regular expression built from a mask through
 * ValidityData.AddBeginAndEndSymbols, reporting INVALID_VALUE as a critical error.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BaseUI;
using Resources = Com.Torsatra.ServiceManager.UIComponents.Properties.Resources;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class RegExValidationRule : ValidationRule
    {
        private readonly Regex ex;

        public RegExValidationRule(string regExpMask)
        {
            string regExpStr = ValidityData.AddBeginAndEndSymbols(regExpMask);
            // Singleline makes the dot also match newline characters.
            ex = new Regex(regExpStr, RegexOptions.Singleline);
            ErrorText = Resources.INVALID_VALUE;
            ErrorType = ErrorType.Critical;
        }

        public override bool Validate(Control control, object value)
        {
            // Null and blank strings pass, so an empty optional field is not flagged.
            if (value == null || (value is string && StringUtils.IsTrimmedEmptyString((string) value)))
            {
                return true;
            }
            // Values that are not strings are matched through their ToString text.
            return ex.Match(value.ToString()).Success;
        }
    }
}
