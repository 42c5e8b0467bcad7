/*
 * Runs the "include to player groups" flow on the shared include/exclude base. It supplies the
 * include form, and in Save it packs the chosen groups, the options and the player ids into
 * include arguments. Those arguments are sent asynchronously to the server, and the result comes
 * back through the base's SaveCompleted.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class IncludeToPlayerGroupsActionLogic : BaseIncludeExcludePlayerGroupsActionLogic
	{
		/// <summary>
		/// This single-player constructor accepts any IPlayerSummaryInfo, while the exclude
		/// counterpart requires a BLPlayerSummaryInfo.
		/// </summary>
		public IncludeToPlayerGroupsActionLogic(IPlayerSummaryInfo player, IServer server) :
			base(player, server)
		{
		}

		public IncludeToPlayerGroupsActionLogic(IReadOnlyList<IPlayerSummaryInfo> players, IServer server) :
			base(players, server)
		{
		}

		protected override BaseIncludeExcludePlayerGroupsForm CreateForm()
		{
			return new IncludeToPlayerGroupsForm(bean);
		}

		protected override void Save()
		{
			// Only groups accepted by the form's CheckGroupId should end up in PlayerGroupIds, so
			// players already in every chosen group are not sent again.
			BLIncludeToPlayerGroupsArgs args = new BLIncludeToPlayerGroupsArgs(bean.PlayerGroupIds,
				bean.IncludeExludePermanently, bean.PerformActions, playerIds);

			SimplifiedServiceCall.AsyncCall(MethodIdCM.INCLUDE_TO_PLAYER_GROUPS, server, new object[] { args.CreateTransport() },
				new[] { typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer)}, SaveCompleted);
		}
	}
}
