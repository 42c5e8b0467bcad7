using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall
{
	/// <summary>
	/// <see cref="BaseViewPayoutTableView{P,C}"/> implementation
	/// <para>The form is used for viewing the 'Windfall' payout table only (can't be edited).</para>
	/// </summary>
	internal class ViewWindfallPayoutTableView : BaseViewPayoutTableView<BLWindfallPayoutTable, WindfallPayoutTableControl>
	{
		protected override void Init(BLWindfallPayoutTable payoutTable)
		{
			// WindfallPayoutTableRows turns the table into row objects before the control displays
			// them.
			control.Init(new WindfallPayoutTableRows(payoutTable).Rows);
		}

		protected override WindfallPayoutTableControl CreateControl()
		{
			WindfallPayoutTableControl control = new WindfallPayoutTableControl();
			// Read-only is set when the control is created, since this view never edits.
			control.SetReadonly(true);
			return control;
		}
	}
}
