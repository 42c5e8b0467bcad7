/*
 * Links a clan GUID to "ClubExplorer" with any label, always requesting the link.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class ClanExplorerLink : ExplorerLink
	{
		public ClanExplorerLink(BLGUID guid, object value) : base("ClubExplorer", guid, value)
		{
		}
	}
}
