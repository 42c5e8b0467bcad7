/*
 * Server Explorer action that works on several selected rows. It casts every selected object to
 * IPlayerSummaryInfo and starts the include flow for the whole list against the report's server.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class IncludeToPlayerGroupsAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Include to player groups";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Include to player groups (Server Explorer)");
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// ToList runs the cast right away, so a selected object that is not an
			// IPlayerSummaryInfo throws before the flow starts.
			new IncludeToPlayerGroupsActionLogic(selectedObjects.Cast<IPlayerSummaryInfo>().ToList(), server).Call();
		}
	}
}
