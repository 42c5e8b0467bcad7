/*
 * Supplies condition type converters for the extended conditions control, swapping the integer
 * formula converter for one that uses a formula editor and checks formulas against the known
 * parameter names. Every other type falls through to the base factory.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.ExtendedConditionsControl
{
    internal class ExtendedConditionTypeConvertersFactory : ConditionTypeConvertersFactory
    {
        private readonly IReadOnlyList<IMenuItem> parameterMenuItems;

        public ExtendedConditionTypeConvertersFactory(IReadOnlyList<IMenuItem> parameterMenuItems, ConditionsData conditionsData)
            : base(conditionsData)
        {
            this.parameterMenuItems = parameterMenuItems;
        }

        protected override BaseConditionTypeConverter CreateConditionTypeConverter(int type)
        {
            var types = conditionsData.ConditionObjectTypes;

            // Only the IntegerFormula type id is intercepted; each converter created here shares
            // the menu items given to the constructor.
            if (type == types.IntegerFormula)
            {
                return new FormulaConditionTypeConverter(parameterMenuItems);
            }

            return base.CreateConditionTypeConverter(type);
        }
    }
}
