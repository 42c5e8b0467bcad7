/*
 * Chains RequiredValidationRule and then NullValidationRule, reporting the first rule that fails.
 * The second constructor gives both rules the same error text.
 */
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class RequiredNullValidationRule : ChainValidationRule
    {
        public RequiredNullValidationRule()
                    :base(new RequiredValidationRule(), new NullValidationRule())
        {

        }

        public RequiredNullValidationRule(string errorText)
            : base(new RequiredValidationRule(errorText), new NullValidationRule(errorText))
        {

        }
    }
}
