/*
 * Shows a fixed payout table read-only, in a control that displays only its grid. The ticket type
 * names given at construction are kept and handed to the control on every Init.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Fixed
{
	/// <summary>
	/// <see cref="BaseViewPayoutTableView{P,C}"/> implementation
	/// <para>The form is used for viewing the 'TicketsByPrizePool' payout table only (can't be edited).</para>
	/// </summary>
	internal class ViewFixedPayoutTableView : BaseViewPayoutTableView<BLFixedPayoutTable, FixedPayoutTableControl>
	{
		private readonly IDictionary<BLBaseGUID, string> ticketTypes;

		public ViewFixedPayoutTableView(IDictionary<BLBaseGUID, string> ticketTypes)
		{
			this.ticketTypes = ticketTypes;
		}

		protected override void Init(BLFixedPayoutTable payoutTable)
		{
			// The names are passed before the table itself, so the control already holds them when
			// the table arrives.
			control.SetTicketTypes(ticketTypes);
			control.Init(payoutTable);
		}

		protected override FixedPayoutTableControl CreateControl()
		{
			var control = new FixedPayoutTableControl();
			control.ShowOnlyGrid();
			return control;
		}
	}
}
