/*
 * Menu action that includes players into player groups: Execute receives the players and the
 * server and passes both to a new IncludeToPlayerGroupsActionLogic, which it runs at once.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
	/// <summary>
	/// Mailing-list variant, started from the Server Explorer; works on the checked records.
	/// </summary>
	internal class IncludeToPlayerGroupsForMailingListAction : BaseIncludeExcludePlayerGroupsForMailingListAction
	{
		public override string GetCaption()
		{
			return "Include to player groups";
		}

		public override PermissionsInfo GetPermissions()
		{
			// The permission string carries a Server Explorer suffix that the caption lacks, so
			// the two strings are kept separate.
			return new PermissionsInfo("Include to player groups (Server Explorer)");
		}

		protected override void Execute(IReadOnlyList<IPlayerSummaryInfo> players, IServer server)
		{
			// A new logic object is built for each call, so nothing carries over between runs.
			new IncludeToPlayerGroupsActionLogic(players, server).Call();
		}

	}
}
