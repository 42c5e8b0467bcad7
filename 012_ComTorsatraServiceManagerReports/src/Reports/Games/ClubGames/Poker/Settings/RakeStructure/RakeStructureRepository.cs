/*
 * Wraps the service calls for rake structures: a dictionary call that lists the structure items,
 * and calls that fetch, create and update one structure. Each call sends this repository's server
 * and its arguments. Each call also names the type the result should hold.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure
{
	internal class RakeStructureRepository : BaseRepository
	{
		public RakeStructureRepository(IServer server)
			: base(server)
		{
		}

		public async Task<ListCallResult<BLEntityItem>> GetRakeStructureItems()
		{
			var result = await DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem>(
				DictionaryServiceMethodIdCM.GET_RAKE_STRUCTURE_ITEMS, this.server, new BLEntityItemArgs());

			// A failed load comes back as the shared empty list, so callers cannot tell a failure
			// from a server that has no items.
			return result.IsLoaded
				? new ListCallResult<BLEntityItem>(result.Objects)
				: ListCallResult<BLEntityItem>.EmptyList;
		}

		/// <summary>
		/// Unlike the list call, the fetch, create and update calls return the raw call result, so
		/// callers must check whether it loaded.
		/// </summary>
		public Task<AsyncCallEventArgs> GetRakeStructure(BLBaseGUID rakeStructureId)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_RAKE_STRUCTURE, server, new object[] { rakeStructureId }, typeof(BLRakeStructure));
		}

		public Task<AsyncCallEventArgs> CreateRakeStructure(BLRakeStructure rakeStructure)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_RAKE_STRUCTURE, server, new object[] { rakeStructure },
				typeof(BLRakeStructureListItem));
		}

		public Task<AsyncCallEventArgs> UpdateRakeStructure(BLRakeStructure rakeStructure)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_RAKE_STRUCTURE, server, new object[] { rakeStructure },
				typeof(BLRakeStructureListItem));
		}
	}
}
