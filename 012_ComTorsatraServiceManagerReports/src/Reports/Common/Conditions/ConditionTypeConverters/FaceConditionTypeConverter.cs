/*
 * Shows face choices grouped by category, with a plain GroupedListBoxControl as the grouped
 * control. The categories, captions and empty-filter text are passed unchanged to
 * CategoriesConditionTypeConverter, and everything else is inherited from it.
 */
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal class FaceConditionTypeConverter : CategoriesConditionTypeConverter

    {
        public FaceConditionTypeConverter(IReadOnlyDictionary<string, IReadOnlyList<string>> categories,
            string conditionName, string conditionListName, string noFoundText = null)
            : base(categories, conditionName, conditionListName, noFoundText)
        {
        }
        protected override GroupedListBoxControl CreateGroupedControl()
        {
            return new GroupedListBoxControl();
        }
    }
}
