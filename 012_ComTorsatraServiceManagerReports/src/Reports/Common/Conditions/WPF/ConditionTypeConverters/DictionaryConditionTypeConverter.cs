/*
 * Offers a fixed set of choices where the stored value is a key and the user sees its text. The
 * source keys are turned into strings with ToString when the converter is built. The combo box
 * lists the texts. GetRuleColumnValue maps a chosen text back to its key. GetControlColumnValue
 * maps a stored key to its text, or records an error and returns null.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Editors.Settings;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    internal class DictionaryConditionTypeConverter<T> : BaseConditionTypeConverter
    {
        private readonly string conditionName;
        private readonly string conditionListName;
        private readonly bool sorted;
        /// <summary>
        /// Maps key text to display text; the other members only read it.
        /// </summary>
        private readonly IDictionary<string, string> items;

        public DictionaryConditionTypeConverter(IReadOnlyDictionary<T, string> dictionary, string conditionName, string conditionListName, bool sorted = true)
        {
            this.conditionName = conditionName;
            this.conditionListName = conditionListName;
            this.sorted = sorted;

            // When the source is empty, items is an empty dictionary, which GetControlColumnValue
            // reports as a missing list.
            if (dictionary.Any())
            {
                items = new Dictionary<string, string>(dictionary.Count);

                foreach (KeyValuePair<T, string> keyValuePair in dictionary)
                    items.Add(keyValuePair.Key.ToString(), keyValuePair.Value);
            }
            else
            {
                items = new Dictionary<string, string>();
            }
        }

        public override BaseEditSettings CreateColumnEditor()
        {
            var result = new ComboBoxEditSettings
            {
                IsTextEditable = false
            };

            var itemList = items.Values.ToList();
            // Sort uses the default string comparer, which is culture-sensitive; unsorted lists
            // keep the source dictionary's enumeration order.
            if (sorted) itemList.Sort();

            result.Items.AddRange(itemList.ToArray());

            return result;
        }

        public override string GetRuleColumnValue(string value)
        {
            // Linear search by display text; if two keys share a text, the first one met in
            // enumeration order is returned.
            foreach (var pair in items.Where(pair => pair.Value == value))
            {
                return pair.Key;
            }

            throw new InvalidUserInputDataException(conditionName + " '" + value + "' is not supported");
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            // Tested before the key lookup so an empty list gets its own message instead of "not
            // supported".
            if (items.Count == 0)
            {
                errors.Add(conditionListName + " list is NULL");

                return null;
            }
            if (!items.ContainsKey(value))
            {
                errors.Add(conditionName + " '" + value + "' is not supported");

                return null;
            }

            return items[value];
        }
    }
}
