/*
 * Extends the dictionary state filter so that each poker table attribute is shown with its short
 * name in parentheses.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	internal class TableGroupAttributeStateFilter : AttributeStateFilter
	{
		public TableGroupAttributeStateFilter(SelectorParameters parameters) : base(parameters)
		{
			var pokerTableAttributesDictionary = ServerDictionaries.GetDictionary("DYID_POKER_TABLE_ATTRIBUTES");

			// Names is looked up by each key of DYID_POKER_TABLE_ATTRIBUTES, so the base
			// dictionary must hold every one of those keys.
			var pokerTableAttributesWithShorts = pokerTableAttributesDictionary
				.ToDictionary(
					attribute => attribute.Key,
					attribute => CombineFullShortName(attribute.Value, Names[attribute.Key])
				);

			Init(pokerTableAttributesWithShorts);
		}

		/// <summary>
		/// For example, full name Ante and short name A give Ante (A).
		/// </summary>
		private static string CombineFullShortName(string fullName, string shortName)
		{
			return fullName + " (" + shortName + ")";
		}
	}
}
