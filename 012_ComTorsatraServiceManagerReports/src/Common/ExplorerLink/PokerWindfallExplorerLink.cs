/*
 * Links a GUID to "PokerWindfallExplorer". The label is null unless a value is given, and showLink
 * defaults to true.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class PokerWindfallExplorerLink : ExplorerLink
	{
		public PokerWindfallExplorerLink(BLGUID guid, bool showLink) : this(guid, null, showLink)
		{
		}

		public PokerWindfallExplorerLink(BLGUID guid, object value, bool showLink = true) :
			base("PokerWindfallExplorer", guid, value, showLink)
		{
		}
	}
}
