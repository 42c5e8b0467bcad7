using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
	/// <summary>
	/// The class prepares information for displaying it on the <see cref="IViewPayoutTableView"/>.
	/// The class initialized with a class that implements <see cref="IViewPayoutTableView"/>.
	/// </summary>
	internal class ViewPayoutTablePresenter
	{
		private readonly IViewPayoutTableView view;
		private readonly BasePayoutTableRepository payoutTableRepository;
		private BLBasePayoutTable payoutTable;

		public ViewPayoutTablePresenter(IViewPayoutTableView view, BasePayoutTableRepository payoutTableRepository)
		{
			this.view = view;
			this.payoutTableRepository = payoutTableRepository;
		}

		/// <param name="payoutTableId">payout table id</param>
		public void Call(BLBaseGUID payoutTableId)
		{
			// The view is shown before the load starts, so the form appears at once and is filled
			// when the asynchronous call completes.
			view.Show();
			payoutTableRepository.GetPayoutTableById(payoutTableId).HandledContinueWith(LoadPayoutTableCompleted);
		}

		/// <summary>
		/// Runs as the continuation of the load started in Call.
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
