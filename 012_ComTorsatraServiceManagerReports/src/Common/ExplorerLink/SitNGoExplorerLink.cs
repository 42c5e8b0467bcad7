/*
 * Links a GUID to "SitNGoExplorer". The label is null unless a value is given, and showLink
 * defaults to true.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class SitNGoExplorerLink : ExplorerLink
	{
		public SitNGoExplorerLink(BLGUID guid, bool showLink) : this(guid, null, showLink)
		{
		}

		public SitNGoExplorerLink(BLGUID guid, object value, bool showLink = true) :
			base("SitNGoExplorer", guid, value, showLink)
		{
		}
	}
}
