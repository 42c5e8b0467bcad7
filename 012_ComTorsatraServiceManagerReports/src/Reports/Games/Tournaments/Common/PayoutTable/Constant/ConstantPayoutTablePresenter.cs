using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant
{
	/// <summary>
	/// The class prepares information for displaying it on the <see cref="BaseConstantPayoutTableView"/>.
	/// The class initialized with that class that implements <see cref="BaseConstantPayoutTableView"/>.
	/// </summary>
	internal class ConstantPayoutTablePresenter
	{
		private readonly BaseConstantPayoutTableView view;
		private readonly BasePayoutTableRepository payoutTableRepository;
		private BLBasePayoutTable payoutTable;

		public ConstantPayoutTablePresenter(BaseConstantPayoutTableView view, BasePayoutTableRepository payoutTableRepository)
		{
			this.view = view;
			this.payoutTableRepository = payoutTableRepository;
		}

		/// <param name="payoutTableId">payout table id</param>
		public void Call(BLBaseGUID payoutTableId) => payoutTableRepository.GetPayoutTableById(payoutTableId)
			.HandledContinueWith(LoadPayoutTableCompleted);

		/// <summary>
		/// On failure the view gets false and the title stays unchanged; payoutTable keeps its
		/// previous value, null on a first load.
		/// </summary>
		private void LoadPayoutTableCompleted(AsyncCallEventArgs args)
		{
			if (args.IsLoaded)
			{
				// Only the first returned object is used; First throws if the loaded list is
				// empty.
				payoutTable = args.Objects.Cast<BLBasePayoutTable>().First();
				view.OnLoad(true, payoutTable);
			}
			else
			{
				view.OnLoad(false, payoutTable);
			}
		}
	}
}
