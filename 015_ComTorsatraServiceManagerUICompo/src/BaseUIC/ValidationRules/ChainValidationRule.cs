/*
 * Runs several rules in the given order and stops at the first one that fails. It copies that
 * rule's ErrorType and ErrorText, so the chain shows the failing rule's message.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    public class ChainValidationRule : ValidationRule
    {
        private readonly List<ValidationRule> validationRules;

        public ChainValidationRule(params ValidationRule[] validationRules)
        {
            // Copies the rules into a new list, so later changes to the caller's array do not
            // change the chain.
            this.validationRules = new List<ValidationRule>(validationRules);
        }

        public ChainValidationRule(IEnumerable<ValidationRule> validationRules)
        {
            this.validationRules = new List<ValidationRule>(validationRules);
        }

        public override bool Validate(Control control, object value)
        {
            foreach (var rule in validationRules)
            {
                if (!rule.Validate(control, value))
                {
                    ErrorType = rule.ErrorType;
                    ErrorText = rule.ErrorText;
                    return false;
                }
            }

            // An empty chain always passes.
            return true;
        }
    }
}
