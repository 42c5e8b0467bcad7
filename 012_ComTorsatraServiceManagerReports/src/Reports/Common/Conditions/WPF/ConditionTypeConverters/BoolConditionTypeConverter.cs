/*
 * Boolean condition values get a check box editor, and their rule text is written in lower case,
 * so True becomes true.
 */
using DevExpress.Xpf.Editors.Settings;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    class BoolConditionTypeConverter : BaseConditionTypeConverter
    {
        public override BaseEditSettings CreateColumnEditor()
        {
            return new CheckEditSettings();
        }

        public override string GetRuleColumnValue(string value)
        {
            return value.ToLower();
        }

        /// <summary>
        /// bool.Parse ignores case and throws FormatException for any other text; nothing is added
        /// to errors.
        /// </summary>
        public override object GetControlColumnValue(string value, List<string> errors)
        {
            return bool.Parse(value);
        }
    }
}
