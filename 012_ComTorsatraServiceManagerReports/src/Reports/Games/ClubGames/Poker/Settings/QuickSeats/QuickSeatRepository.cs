/*
 * Wraps quick seat server calls around SimplifiedServiceCall.AsyncCallTask. Each call passes a
 * method id, the server held by BaseRepository, an argument array and the type the reply is read
 * as. The read call unwraps its reply into a CallResult. The three write calls hand back the raw
 * AsyncCallEventArgs, so callers check the outcome themselves and read the changed blocks as
 * QuickSeatBlockReport rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    /// <summary>
    /// Server calls for quick seat categories and blocks; changed blocks come back as list rows.
    /// </summary>
    internal class QuickSeatRepository : BaseRepository
    {
        public QuickSeatRepository(IServer server) : base(server)
        {
        }

        public async Task<CallResult<QuickSeatCategory>> GetQuickSeatCategory(BLBaseGUID categoryId)
        {
            var e = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_QUICK_SEAT_CATEGORY_BLOCKS, server,
                new object[] { categoryId }, typeof(QuickSeatCategoryTransportConverter));
            // A reply that did not load becomes CallResult.Empty. A loaded reply is expected to
            // hold at least one converter; only the first is used, and First throws on an empty
            // set.
            return e.IsLoaded
                ? new CallResult<QuickSeatCategory>(e.Objects.Cast<QuickSeatCategoryTransportConverter>().First().QuickSeatCategory)
                : CallResult<QuickSeatCategory>.Empty;
        }

        public Task<AsyncCallEventArgs> SetQuickSeatCategory(QuickSeatCategory quickSeatCategory)
        {
            // The category is converted to its transport form with the server before sending,
            // because the server call takes the transport object, not the category.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_QUICK_SEAT_CATEGORY_BLOCKS, server,
                new object[] { QuickSeatCategoryTransportConverter.ConvertToTransport(quickSeatCategory, server) },
                typeof(QuickSeatBlockReport));
        }

        public Task<AsyncCallEventArgs> SetQuickSeatBlocksStatus(IReadOnlyList<BLBaseGUID> quickSeatBlockIds, QuickSeatBlockStatus status)
        {
            // The status enum is turned into the server's id through a converter built from
            // Constants.QuickSeatBlockStatuses, so the id follows the server's status list.
            var statusId = new QuickSeatBlockStatusEnumConverter(Constants.QuickSeatBlockStatuses).CreateId(status);
            // One call applies the same status to every listed id. PrepareGUIDArray is given a
            // List, so the read-only list is copied first.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_QUICK_SEAT_BLOCK_STATUS, server,
                new object[] { TLConverter.PrepareGUIDArray(quickSeatBlockIds.ToList()), statusId },
                typeof(QuickSeatBlockReport));
        }

        public Task<AsyncCallEventArgs> DeleteQuickSeatBlock(BLBaseGUID quickSeatBlockId)
        {
            // The single id is wrapped in a one-item list, so this call sends the same GUID array
            // form as the bulk status call.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_QUICK_SEAT_BLOCKS, server,
                new object[] { TLConverter.PrepareGUIDArray(new List<BLBaseGUID> { quickSeatBlockId }) },
                typeof(QuickSeatBlockReport));
        }
    }
}
