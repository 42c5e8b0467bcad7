using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
	/// <summary>
	/// The class contains a collection of methods that provides load, create and update operations with all PokerPayoutTable classes and their's subclasses.
	/// The class also contains methods for calling async queries.
	/// </summary>
	internal class PokerPayoutTableRepository : BasePayoutTableRepository
	{
		/// <summary>
		/// Create new instance of the repository that provides async calls for services that operates with PokerPayoutTable class
		/// </summary>
		/// <param name="server">Server the calls are made to</param>
		public PokerPayoutTableRepository(IServer server) : base(server)
		{
		}

		/// <returns>
		/// Async call tasks with the loaded the BLBasePayoutTable list with added PokerPayoutTables and their subclasses
		/// </returns>
		public override Task<AsyncCallEventArgs> GetPayoutTableByIds(ICollection<BLBaseGUID> payoutTableIds) =>
			SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_PAYOUT_STRUCTURE, server,
				new object[] { TLConverter.PrepareGUIDArray(payoutTableIds) }, new List<System.Type>
				{
					typeof(BLConstantPayoutTable),
					typeof(BLFloatPayoutTable),
					typeof(BLFixedPayoutTable),
					typeof(BLWindfallPayoutTable)
				});

		/// <returns>
		/// Async call tasks with the loaded list of parsed BLPayoutStructureItem values by BLPayoutStructureType type ids,
		/// that presented in the enum BLPayoutStructureTypes.
		/// </returns>
		public override Task<DictionaryServiceResult<BLPayoutStructureItem>> GetPayoutTableItemsByTypes(
			ICollection<BLBaseGUID> payoutTableTypes) => DictionarySimplifiedServiceCall.AsyncCallTask<BLPayoutStructureItem>(
			DictionaryServiceMethodIdCM.GET_POKER_PAYOUT_STRUCTURE_ITEMS,
			server,
			new BLPayoutStructureItemArgs(payoutTableTypes, null));

		/// <returns>
		/// Async call tasks with the loaded list of parsed BLPayoutStructureItem values by the payout table ids.
		/// </returns>
		public override Task<DictionaryServiceResult<BLPayoutStructureItem>>
			GetPayoutTableItemsByIds(ICollection<BLBaseGUID> payoutTableIds) =>
			DictionarySimplifiedServiceCall.AsyncCallTask<BLPayoutStructureItem>(
				DictionaryServiceMethodIdCM.GET_POKER_PAYOUT_STRUCTURE_ITEMS,
				server,
				new BLPayoutStructureItemArgs(null, payoutTableIds));

		/// <summary>
		/// Async call for creating a payout table
		/// </summary>
		/// <returns>
		/// Async call tasks with the loaded instance of the created table
		/// </returns>
		public override Task<AsyncCallEventArgs> CreatePayoutTable(BLBasePayoutTable payoutTable) => SimplifiedServiceCall.AsyncCallTask(
			MethodIdCM.CREATE_POKER_PAYOUTS_STRUCTURE, server, new object[] { payoutTable },
			typeof(BLPayoutTablesListItem));

		/// <summary>
		/// Async call for updating a payout table
		/// </summary>
		/// <returns>
		/// Async call tasks with the loaded instance of the updated table
		/// </returns>
		public override Task<AsyncCallEventArgs> UpdatePayoutTable(BLBasePayoutTable payoutTable) => SimplifiedServiceCall.AsyncCallTask(
			MethodIdCM.UPDATE_POKER_PAYOUTS_STRUCTURE, server, new object[] { payoutTable },
			typeof(BLPayoutTablesListItem));
	}
}
