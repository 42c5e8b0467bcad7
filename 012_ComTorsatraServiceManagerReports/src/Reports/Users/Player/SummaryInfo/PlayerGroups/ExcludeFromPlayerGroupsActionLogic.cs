/*
 * Runs the "exclude from player groups" flow on the shared include/exclude base. It supplies the
 * exclude form, and in Save it packs the user's choices from the bean, together with the affected
 * player ids, into exclude arguments. Those arguments are sent asynchronously to the server, and
 * the reply is handed to the base's SaveCompleted.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class ExcludeFromPlayerGroupsActionLogic : BaseIncludeExcludePlayerGroupsActionLogic
	{
		public ExcludeFromPlayerGroupsActionLogic(BLPlayerSummaryInfo player, IServer server) :
			base(player, server)
		{
		}

		public ExcludeFromPlayerGroupsActionLogic(IReadOnlyList<IPlayerSummaryInfo> players, IServer server) :
			base(players, server)
		{
		}

		/// <summary>
		/// The form and this logic share the same bean, so choices made in the form are what Save
		/// later reads.
		/// </summary>
		protected override BaseIncludeExcludePlayerGroupsForm CreateForm()
		{
			return new ExcludeFromPlayerGroupsForm(bean);
		}

		protected override void Save()
		{
			// PlayerGroupIds holds the groups the form marked for exclusion; the two flags and
			// playerIds are passed through unchanged.
			BLExcludeToPlayerGroupsArgs args = new BLExcludeToPlayerGroupsArgs(bean.PlayerGroupIds,
				bean.IncludeExludePermanently, bean.PerformActions, playerIds);

			SimplifiedServiceCall.AsyncCall(MethodIdCM.EXCLUDE_FROM_PLAYER_GROUPS, server, new object[] {args.CreateTransport()},
				new[] {typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer)}, SaveCompleted);
		}
	}
}
