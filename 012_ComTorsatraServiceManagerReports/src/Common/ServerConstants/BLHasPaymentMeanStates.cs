/*
 * Defines the four payment-mean state values locally instead of reading them from the transport
 * layer. Each is exposed as a get-only BLBaseGUID built with 0 and its constant.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLHasPaymentMeanStates
	{
		/// <summary>
		/// These numbers, 0 to 3, become the second BLBaseGUID argument, and each state gets a
		/// different one.
		/// </summary>
		private const int HAS_DEPOSIT = 0;
		private const int NO_DEPOSIT = 1;
		private const int HAS_WITHDRAWALS = 2;
		private const int NO_WITHDRAWALS = 3;

		public BLHasPaymentMeanStates()
		{
			HasDeposits = new BLBaseGUID( 0, HAS_DEPOSIT );
			NoDeposits = new BLBaseGUID( 0, NO_DEPOSIT );
			HasWithdrawals = new BLBaseGUID( 0, HAS_WITHDRAWALS );
			NoWithdrawals = new BLBaseGUID( 0, NO_WITHDRAWALS );
		}

		public BLBaseGUID HasDeposits { get; }

		public BLBaseGUID NoDeposits { get; }

		public BLBaseGUID HasWithdrawals { get; }

		public BLBaseGUID NoWithdrawals { get; }
	}
}
