using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
	/// <summary>
	/// Copy of a dictionary whose entries are ordered by the text of their values, so a selector
	/// lists its items by name; the keys stay the same.
	/// </summary>
	public class SortedValueList : OrderedDictionary
	{
		public SortedValueList(IDictionary dictionary)
		{
			var entries = dictionary.Cast<DictionaryEntry>()
				.OrderBy(entry => Convert.ToString(entry.Value), StringComparer.CurrentCulture);
			foreach (var entry in entries)
			{
				Add(entry.Key, entry.Value);
			}
		}

		/// <summary>
		/// Key of the first entry in value order, or null when the list is empty.
		/// </summary>
		public object GetFirst()
		{
			foreach (DictionaryEntry entry in this)
			{
				return entry.Key;
			}
			return null;
		}
	}
}
