using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant
{
	/// <summary>
	/// <see cref="BaseConstantPayoutTableView"/> implementation
	/// <para>The form is used for viewing the 'TicketsForSurviving' payout table,</para> that can't be edited.
	/// </summary>
	internal class TicketsForSurvivingPayoutTableView : BaseConstantPayoutTableView
	{
		/// <summary>
		/// Differs from other constant views only in the info caption passed to the base.
		/// </summary>
		public TicketsForSurvivingPayoutTableView() : base(Resources.PAYOUT_TABLE_TICKETS_FOR_SURVIVING_INFO)
		{
		}
	}
}
