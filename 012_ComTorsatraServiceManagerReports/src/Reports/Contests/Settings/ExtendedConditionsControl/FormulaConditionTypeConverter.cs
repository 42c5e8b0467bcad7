/*
 * Handles integer formula conditions: the column editor is a formula text box carrying the
 * parameter menu, and a value passes Check only when FormulaValidator accepts it.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class FormulaConditionTypeConverter : BaseConditionTypeConverter
    {
        private readonly IReadOnlyList<IMenuItem> parameterMenuItems;
        private readonly FormulaValidator validator;

        public FormulaConditionTypeConverter(IReadOnlyList<IMenuItem> parameterMenuItems)
        {
            this.parameterMenuItems = parameterMenuItems;

            // Flattens every menu item, including each sub menu's buttons, into the allowed
            // parameter names; the menu list must not be null.
            IReadOnlyList<string> parameters = parameterMenuItems.SelectMany(item => item.GetParameters()).ToList();
            validator = new FormulaValidator(parameters);
        }

        public override DevExpress.Xpf.Editors.Settings.BaseEditSettings CreateColumnEditor()
        {
            return new FormulaTextEditSettings { ParameterMenuItems = parameterMenuItems };
        }

        public override bool Check(string value)
        {
            return validator.Validate(value, out _);
        }
    }
}
