/*
 * Converts a value picked from a fixed lookup list. Keys of any type are stored as strings and the
 * combo-box editor shows the captions. GetRuleColumnValue turns a chosen caption back into its key
 * string, and GetControlColumnValue turns a stored key string into its caption. For example, a
 * source of {7: 'Alpha'} gives GetRuleColumnValue('Alpha') = '7' and GetControlColumnValue('7') =
 * 'Alpha'.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal class DictionaryConditionTypeConverter<T> : BaseConditionTypeConverter
    {
        private readonly string conditionName;
        private readonly string conditionListName;
        private readonly bool sorted;

        /// <summary>
        /// Maps key text to caption. It stays null when the source dictionary is null or empty, and
        /// GetControlColumnValue reports that case as an error.
        /// </summary>
        protected readonly IDictionary<string, string> items;

        public DictionaryConditionTypeConverter(IReadOnlyDictionary<T, string> dictionary, string conditionName,
            string conditionListName, bool sorted = true)
        {
            this.conditionName = conditionName;
            this.conditionListName = conditionListName;
            this.sorted = sorted;
            if (dictionary != null && dictionary.Any())
            {
                items = new Dictionary<string, string>(dictionary.Count);
                foreach (var pair in dictionary)
                {
                    items.Add(pair.Key.ToString(), pair.Value);
                }
            }
        }

        public override RepositoryItem CreateColumnEditor()
        {
            // HideTextEditor makes the combo box pick-only, so only listed captions can be chosen;
            // Sorted follows the constructor flag.
            var repositoryItemComboBox = new RepositoryItemComboBox
            {
                ResetTextEditStyleToStandardInFilterControl = false,
                TextEditStyle = TextEditStyles.HideTextEditor,
                Sorted = sorted
            };

            if (!items.IsEmpty())
            {
                repositoryItemComboBox.Items.AddRange(new List<string>(items.Values));
            }

            return repositoryItemComboBox;
        }

        public override string GetRuleColumnValue(string value)
        {
            // Returns the key of the first entry whose caption equals value. If several entries
            // share that caption, the dictionary's enumeration order decides which key is
            // returned.
            foreach (var pair in items.Where(pair => pair.Value == value))
            {
                return pair.Key;
            }

            throw new InvalidUserInputDataException($"{conditionName} '{value}' is not supported");
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            if (items == null)
            {
                errors.Add($"{conditionListName} list is NULL");
                return null;
            }

            // A missing key adds an error naming the condition and returns null, leaving the
            // caller to inspect errors.
            if (!items.ContainsKey(value))
            {
                errors.Add($"{conditionName} '{value}' is not supported");
                return null;
            }

            return items[value];
        }
    }
}
