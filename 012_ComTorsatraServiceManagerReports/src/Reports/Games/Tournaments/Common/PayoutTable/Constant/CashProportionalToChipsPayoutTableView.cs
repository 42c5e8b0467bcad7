using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant
{
	/// <summary>
	/// <see cref="BaseConstantPayoutTableView"/> implementation
	/// <para>The form is used for viewing the 'Cash proportional to chips' payout table,</para> that can't be edited.
	/// </summary>
	internal class CashProportionalToChipsPayoutTableView : BaseConstantPayoutTableView
	{
		/// <summary>
		/// Differs from other constant views only in the info caption passed to the base.
		/// </summary>
		public CashProportionalToChipsPayoutTableView() : base(Resources.PAYOUT_TABLE_CASH_PROPORTIONAL_TO_CHIPS_INFO)
		{
		}
	}
}
