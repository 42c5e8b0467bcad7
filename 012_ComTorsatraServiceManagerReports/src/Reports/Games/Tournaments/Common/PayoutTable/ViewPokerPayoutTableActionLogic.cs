using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
	/// <summary>
	/// <see cref="ViewPayoutTableActionLogic"/> implementation, that implements methods for handling <see cref="BasePayoutTableRepository"/>,
	/// and <see cref="IViewPayoutTableView"/> instances.
	/// </summary>
	internal class ViewPokerPayoutTableActionLogic : ViewPayoutTableActionLogic
	{
		public ViewPokerPayoutTableActionLogic(IServer server) : base(server)
		{
		}

		/// <summary>
		/// A new repository is created on every call, each bound to the server passed to the
		/// constructor.
		/// </summary>
		protected override BasePayoutTableRepository GetPayoutTableRepository() =>
			new PokerPayoutTableRepository(server);
	}
}
