/*
 * Pass-through conversions for one condition value type. Subclasses must supply the editor
 * settings and override whichever conversions they need; by default Check accepts any value and
 * errors is left untouched.
 */
using DevExpress.Xpf.Editors.Settings;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    abstract class BaseConditionTypeConverter
    {
        public abstract BaseEditSettings CreateColumnEditor();
        
        public virtual string GetRuleColumnValue(string value)
        {
            return value;
        }
        
        public virtual object GetControlColumnValue(string value, List<string> errors)
        {
            return value;
        }
        
        public virtual bool Check(string value)
        {
            return true;
        }
    }
}
