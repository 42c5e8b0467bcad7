/*
 * Field-level selector option in which each constructor sets one setting. IncludeAdminCategory
 * stays false when a prefix is given, and Prefix stays null when the flag is given.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	[AttributeUsage(AttributeTargets.Field)]
	internal class SessionClientSelectorAttribute : SelectorAttribute
	{
		public SessionClientSelectorAttribute(bool includeAdminCategory)
		{
			IncludeAdminCategory = includeAdminCategory;
		}

		public SessionClientSelectorAttribute(string prefix)
		{
			Prefix = prefix;
		}

		public bool IncludeAdminCategory { get; }
		public string Prefix { get; }
	}
}
