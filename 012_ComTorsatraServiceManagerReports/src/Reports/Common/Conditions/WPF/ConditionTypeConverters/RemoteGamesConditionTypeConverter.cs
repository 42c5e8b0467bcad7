/*
 * Lets the user pick a remote game shown as "name (category)" and stores it as a separator, the
 * category, a separator and the name. The separator is the invisible-separator character U+2063.
 * For example, "Roulette (Live)" is stored as U+2063 Live U+2063 Roulette. Reading a stored value
 * splits it back into the display form before the base list check.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    internal class RemoteGamesConditionTypeConverter : ListConditionTypeConverter
    {
        private const char separator = '\u2063';

        /// <summary>
        /// The names passed to the base class are null, so its error messages start with the quoted
        /// value.
        /// </summary>
        public RemoteGamesConditionTypeConverter(IDictionary<string, ICollection<string>> categories) :
            base(CreateItems(categories), null, null)
        {
        }

        private static IReadOnlyList<string> CreateItems(IDictionary<string, ICollection<string>> categories)
        {
            return categories.SelectMany(
                pair => pair.Value.Select(
                    name => name + " (" + pair.Key + ")")
                ).ToList();
        }

        public override string GetRuleColumnValue(string value)
        {
            // The base call throws for any text not built by CreateItems, so the " (" search below
            // always finds a match.
            value = base.GetRuleColumnValue(value);
            // The category is taken from the last " (" up to the closing ")", so a name that itself
            // holds " (" or ")" stays whole.
            int index = value.LastIndexOf(" (", System.StringComparison.Ordinal);
            string name = value.Substring(0, index);
            // The length drops the two characters of " (" and the closing ")": for "Roulette
            // (Live)", length 15 and index 8 give Substring(10, 4), which is "Live".
            string category = value.Substring(index + 2, value.Length - index - 3);

            return separator + category + separator + name;
        }

        public override object GetControlColumnValue(string value, List<string> errors)
        {
            // The leading separator yields an empty first element, so the category sits at index 1
            // and the name at 2. A value with no separator throws IndexOutOfRangeException at
            // index 2.
            string[] splittedValue = value.Split(separator);

            value = splittedValue[2] + " (" + splittedValue[1] + ")";

            return base.GetControlColumnValue(value, errors);
        }
    }
}
