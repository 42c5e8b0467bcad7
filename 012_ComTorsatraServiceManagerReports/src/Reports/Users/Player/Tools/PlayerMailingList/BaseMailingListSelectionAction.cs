/*
 * Implements the mailing list tick actions as one template base and seven small subclasses. The
 * sealed Execute resolves the current report's mailing list and wraps it with the report context
 * and server in a ChangeMailingListStateActionLogic, then hands that to the subclass. Each
 * subclass either maps the selected rows or the rows in the current view to new states, or passes
 * one flag to the logic's single-flag Call.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
	/// <summary>
	/// Ticks or unticks mailing-list records; the server keeps the ticks for the list's query and
	/// returns the new states, which are then shown.
	/// </summary>
	internal abstract class BaseMailingListSelectionAction : ActionBase
	{
		protected sealed override void Execute(ActionArgs args)
		{
			var controller = args.Controller;
			// The current node must be a report node holding a mailing list, or the casts throw.
			var list = (BLMailingListBase) ((BLReportNode) controller.CurrentNode).List;
			// The logic receives the list, the report context and the server together, so
			// subclasses only decide which records change and to what.
			var actionLogic = new ChangeMailingListStateActionLogic(list, controller.CurrentReportContext, controller.CurrentServer);

			Execute(actionLogic, controller);
		}

		/// <summary>
		/// Subclasses choose the records and the new state and run the logic. They never resolve
		/// the list themselves.
		/// </summary>
		protected abstract void Execute(ChangeMailingListStateActionLogic actionLogic, IController controller);

		/// <summary>
		/// The new state of each record, keyed by the record's id.
		/// </summary>
		protected static IDictionary<BLBaseGUID, bool> GetChanges(IEnumerable<BLBase> records, System.Func<BLSelectableBase, bool> newState)
		{
			// Every record must be a BLSelectableBase, or Cast throws. Each record's Guid is
			// wrapped in a BLBaseGUID key and mapped to the newState result. For example, three
			// selected rows give three entries, and an empty selection gives an empty map.
			return records
				.Cast<BLSelectableBase>()
				.ToDictionary(record => new BLBaseGUID(record.Guid), newState);
		}
	}

	internal class CheckSelectionAction : BaseMailingListSelectionAction
	{
		public override string GetCaption() => "Check selected";

		protected override void Execute(ChangeMailingListStateActionLogic actionLogic, IController controller) =>
			actionLogic.Call(GetChanges(controller.SelectedObjects, record => true));
	}

	internal class UncheckSelectionAction : BaseMailingListSelectionAction
	{
		public override string GetCaption() => "Uncheck selected";

		protected override void Execute(ChangeMailingListStateActionLogic actionLogic, IController controller) =>
			actionLogic.Call(GetChanges(controller.SelectedObjects, record => false));
	}

	internal class InvertSelectionAction : BaseMailingListSelectionAction
	{
		public override string GetCaption() => "Invert selected";

		protected override void Execute(ChangeMailingListStateActionLogic actionLogic, IController controller) =>
			actionLogic.Call(GetChanges(controller.SelectedObjects, record => !record.Selection));
	}

	internal class CheckPageSelectionAction : BaseMailingListSelectionAction
	{
		public override string GetCaption() => "Check page";

		protected override void Execute(ChangeMailingListStateActionLogic actionLogic, IController controller) =>
			actionLogic.Call(GetChanges(controller.CurrentReportContext.GetObjectsFromView(), record => true));
	}

	internal class UncheckPageSelectionAction : BaseMailingListSelectionAction
	{
		public override string GetCaption() => "Uncheck page";

		protected override void Execute(ChangeMailingListStateActionLogic actionLogic, IController controller) =>
			actionLogic.Call(GetChanges(controller.CurrentReportContext.GetObjectsFromView(), record => false));
	}

	internal class CheckAllSelectionAction : BaseMailingListSelectionAction
	{
		public override string GetCaption() => "Check all";

		protected override void Execute(ChangeMailingListStateActionLogic actionLogic, IController controller) =>
			actionLogic.Call(true);
	}

	internal class UncheckAllSelectionAction : BaseMailingListSelectionAction
	{
		public override string GetCaption() => "Uncheck all";

		protected override void Execute(ChangeMailingListStateActionLogic actionLogic, IController controller) =>
			actionLogic.Call(false);
	}
}
