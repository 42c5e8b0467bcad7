/*
 * Converts between captions and numeric ids for values grouped into named categories. The
 * constructor passes a map of category name to caption list to the base class for display, and
 * flattens all categories into one map from id text to caption. GetRuleColumnValue looks up the id
 * for a caption, and GetControlColumnValue looks up the caption for an id.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.General;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal class DictionaryCategoriesConditionTypeConverter : CategoriesConditionTypeConverter<string>
    {
        private readonly string conditionName;
        private readonly string conditionListName;

        private readonly IReadOnlyDictionary<string, string> items;

        public DictionaryCategoriesConditionTypeConverter(
            IReadOnlyDictionary<string, IReadOnlyDictionary<long, string>> categories, string conditionName,
            string conditionListName) : base(
            CreateCategories(categories))
        {
            // ToDictionary throws ArgumentException if the same id appears in two categories, so
            // ids must be unique across categories. An id of 12 with the caption 'Alpha' is stored
            // as '12' -> 'Alpha'.
            items = categories.SelectMany(category => category.Value)
                .ToDictionary(item => item.Key.ToString(), item => item.Value);

            this.conditionName = conditionName;
            this.conditionListName = conditionListName;
        }

        private static IReadOnlyDictionary<string, IReadOnlyList<string>> CreateCategories(
            IReadOnlyDictionary<string, IReadOnlyDictionary<long, string>> categories)
        {
            return categories.ToDictionary(pair => pair.Key, pair => (IReadOnlyList<string>)pair.Value.Values.ToList());
        }

        public override string GetRuleColumnValue(string value)
        {
            // Reverse lookup by caption, where the first entry with an equal caption wins. When
            // none matches, FirstOrDefault returns a default pair whose Key is null, and the next
            // test catches that.
            string key = items.FirstOrDefault(item => item.Value.Equals(value)).Key;
            if (string.IsNullOrEmpty(key))
            {
                throw new InvalidUserInputDataException(conditionName + " '" + value + "' is not supported");
            }

            return key;
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            if (items == null)
            {
                errors.Add("Unable to load access rule: '" + conditionName + "'. " + conditionListName + " list is NULL");
                return null;
            }

            // An unknown id adds an error to the caller's list and returns null instead of
            // throwing.
            if (!items.ContainsKey(value))
            {
                errors.Add("Parse access rule conditionName. " + conditionName + " '" + value + "' is not supported");
                return null;
            }

            return items[value];
        }
    }
}
