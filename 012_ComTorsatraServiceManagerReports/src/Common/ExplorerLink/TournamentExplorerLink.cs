/*
 * Links a GUID to "TournamentExplorer". The label is null unless a value is given, and showLink
 * defaults to true.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class TournamentExplorerLink : ExplorerLink
	{
		public TournamentExplorerLink(BLGUID guid, bool showLink) : this(guid, null, showLink)
		{
		}

		public TournamentExplorerLink(BLGUID guid, object value, bool showLink = true) :
			base("TournamentExplorer", guid, value, showLink)
		{
		}
	}
}
