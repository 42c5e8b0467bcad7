/*
 * Opens a read-only view of a payout table chosen by its structure type. The constructor caches
 * the server's constants and dictionaries from session-wide singletons. Call compares the given
 * type id with the structure type ids in those constants, then builds the matching view and
 * presenter, giving each presenter a fresh repository from the subclass's
 * GetPayoutTableRepository. Cash by place, tickets by prize pool and windfall tables go through
 * ViewPayoutTablePresenter, which shows the view and then starts the load. The two constant types
 * go through ConstantPayoutTablePresenter, whose view already opens when it is constructed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Fixed;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Float;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
	/// <summary>
	/// Abstract class that provides <see cref="BasePayoutTableRepository"/> and <see cref="IViewPayoutTableView"/> instances for opening
	/// different types of PayoutTables.
	/// </summary>
	internal abstract class ViewPayoutTableActionLogic
	{
		protected readonly IServer server;
		private readonly BLConstants constants;
		private readonly ServerDictionaries serverDictionaries;

		protected ViewPayoutTableActionLogic(IServer server)
		{
			this.server = server;
			// Constants and dictionaries are read once here, so every later Call uses the values
			// that were present when this object was created.
			constants = SessionDataCache.Instance[server].Constants;
			serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
		}

		/// <param name="payoutTableType"><see cref="BLPayoutStructureTypes"/></param>
		/// <param name="payoutTableId">PayoutTable id</param>
		/// <exception cref="TorsatraException">Throw if payoutTableType of the opened table can't be handled by this logic.</exception>
		public void Call(BLBaseGUID payoutTableType, BLBaseGUID payoutTableId)
		{
			var types = constants.PayoutStructureTypes;

			if (payoutTableType.Equals(types.CashByPlace))
			{
				new ViewPayoutTablePresenter(
						new Float.ViewFloatPayoutTableView(),
						GetPayoutTableRepository())
					.Call(payoutTableId);
			}
			else if (payoutTableType.Equals(types.TicketsByPrizePool))
			{
				// The fixed view needs ticket type names, which come from the server dictionary
				// stored under this key.
				new ViewPayoutTablePresenter(
						new Fixed.ViewFixedPayoutTableView(serverDictionaries.GetDictionary("DYID_PAYOUT_TICKET_TYPE")),
						GetPayoutTableRepository())
					.Call(payoutTableId);
			}
			else if (payoutTableType.Equals(types.Windfall))
			{
				new ViewPayoutTablePresenter(
						new ViewWindfallPayoutTableView(),
						GetPayoutTableRepository())
					.Call(payoutTableId);
			}
			else if (payoutTableType.Equals(types.CashProportionalToChips))
			{
				new ConstantPayoutTablePresenter(
						new CashProportionalToChipsPayoutTableView(),
						GetPayoutTableRepository())
					.Call(payoutTableId);
			}
			else if (payoutTableType.Equals(types.TicketsForSurviving))
			{
				new ConstantPayoutTablePresenter(
						new TicketsForSurvivingPayoutTableView(),
						GetPayoutTableRepository())
					.Call(payoutTableId);
			}
			else
			{
				// Any other type id throws here, before a view is built or a request is sent.
				throw new TorsatraException($"Unknown payout structure type: {payoutTableType}");
			}
		}

		/// <summary>
		/// Called once in each matched branch, so every table that is opened gets its own
		/// repository instance.
		/// </summary>
		protected abstract BasePayoutTableRepository GetPayoutTableRepository();
	}
}
