/*
 * Handles boolean condition values: a check editor for input, bool.TryParse for validation,
 * lower-case text for rules, and a parsed bool for the control.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal class BoolConditionTypeConverter : BaseConditionTypeConverter
    {
        public override RepositoryItem CreateColumnEditor()
        {
            return new RepositoryItemCheckEdit();
        }

        public override bool Check(string value)
        {
            bool result;
            return bool.TryParse(value, out result);
        }

        public override string GetRuleColumnValue(string value)
        {
            // Rule text is lower-cased, so "True" becomes "true".
            return value.ToLower();
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            // bool.Parse throws on text that is not a boolean; nothing is added to errors.
            return bool.Parse(value);
        }
    }
}
