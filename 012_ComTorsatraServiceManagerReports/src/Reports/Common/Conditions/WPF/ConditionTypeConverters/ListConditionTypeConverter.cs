/*
 * Offers a fixed list of strings where the shown text and the stored value are the same string.
 * The editor shows the list sorted. GetRuleColumnValue only verifies that the chosen text is in
 * the list and throws InvalidUserInputDataException if not. GetControlColumnValue performs the
 * same membership test but reports failure through the errors list and returns null.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Editors.Settings;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    internal class ListConditionTypeConverter : BaseConditionTypeConverter
    {
        private readonly string conditionName;
        private readonly string conditionListName;
        private readonly IReadOnlyList<string> items;

        public ListConditionTypeConverter(IReadOnlyList<string> items, string conditionName, string conditionListName)
        {
            this.conditionName = conditionName;
            this.conditionListName = conditionListName;
            this.items = items;
        }

        public override BaseEditSettings CreateColumnEditor()
        {
            var result = new ComboBoxEditSettings
            {
                IsTextEditable = false
            };

            var itemList = items.ToList();
            // Unlike the dictionary converter, this list is always sorted; the source list itself
            // is left in its order.
            itemList.Sort();

            result.Items.AddRange(itemList.ToArray());

            return result;
        }

        public override string GetRuleColumnValue(string value)
        {
            // Linear, case-sensitive lookup over the whole list.
            if (!items.Contains(value))
                throw new InvalidUserInputDataException(conditionName + " '" + value + "' is not supported");

            return value;
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            if (items == null)
            {
                errors.Add(conditionListName + " list is NULL");

                return null;
            }
            if (!items.Contains(value))
            {
                errors.Add(conditionName + " '" + value + "' is not supported");

                return null;
            }
            return value;
        }
    }
}
