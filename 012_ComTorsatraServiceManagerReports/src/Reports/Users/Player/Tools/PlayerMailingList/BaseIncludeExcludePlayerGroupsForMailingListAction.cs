/*
 * Base for actions that include or exclude players in groups using the checked rows of a mailing
 * list view. CheckActionState hides the action when no row is checked. Execute gathers those rows
 * as player summaries and passes them, with the server of the first row, to the subclass.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
	abstract class BaseIncludeExcludePlayerGroupsForMailingListAction : MultiSelectionReportAction
	{
		public override ActionState CheckActionState(ActionArgs args)
		{
			ActionState state = base.CheckActionState(args);
			if (state != ActionState.Enabled)
			{
				return state;
			}
			// Reached only when the base state is Enabled; hidden, not disabled, when no row has
			// Selection set.
			if (!GetCheckedMailingListRecords(args.Controller).Any())
			{
				return ActionState.Hidden;
			}
			return state;
		}

		private static IReadOnlyList<BLMailingListRecord> GetCheckedMailingListRecords(IController controller)
		{
			IReadOnlyList<BLBase> selectedMailingListRecords = controller.CurrentReportContext.GetObjectsFromView();
			if (selectedMailingListRecords == null || !selectedMailingListRecords.Any())
			{
				return new List<BLMailingListRecord>();
			}
			// Every object in the view must be a BLMailingListRecord, or Cast throws; only rows
			// with Selection true are kept.
			return selectedMailingListRecords.Cast<BLMailingListRecord>().Where(mailingListRecord => mailingListRecord.Selection).ToList();
		}

		protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			IReadOnlyList<BLMailingListRecord> selectedMailingListRecords = GetCheckedMailingListRecords(controller);
			if (!selectedMailingListRecords.Any())
			{
				return;
			}

			// Each record must also implement IPlayerSummaryInfo, or the cast throws.
			IReadOnlyList<IPlayerSummaryInfo> players = selectedMailingListRecords.Cast<IPlayerSummaryInfo>().ToList();

			// All players are sent with the first record's server, so the rows are treated as
			// coming from one server.
			Execute(players, selectedMailingListRecords.First().Server);
		}

		protected abstract void Execute(IReadOnlyList<IPlayerSummaryInfo> players, IServer server);
	}
}
