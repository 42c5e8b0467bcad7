using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Float
{
	/// <summary>
	/// <see cref="BaseViewPayoutTableView{P,C}"/> implementation
	/// <para>The form is used for viewing the 'CashByPlace' payout table only (can't be edited).</para>
	/// </summary>
	internal class ViewFloatPayoutTableView : BaseViewPayoutTableView<BLFloatPayoutTable, FloatPayoutTableControl>
	{
		protected override void Init(BLFloatPayoutTable payoutTable)
		{
			control.Init(payoutTable);
		}

		protected override FloatPayoutTableControl CreateControl()
		{
			var control = new FloatPayoutTableControl();
			// Read-only is set when the control is created, since this view only displays the
			// table.
			control.SetReadOnly(true);
			return control;
		}
	}
}
