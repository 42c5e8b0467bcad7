/*
 * Wraps the server calls for Chinese poker points structures: listing dictionary items (all, or
 * for given ids), creating, updating, and fetching one by id. Create and update first turn the
 * structure into its transport form through
 * ChinesePokerPointsStructureTransportConverter.ConvertToTransport and send it as the only
 * argument. Fetch sends the id's transport form and names the converter type as the reply type,
 * then reads the structure from the converter's PointsStructure. Every call uses the server passed
 * to BaseRepository.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure;

internal class ChinesePokerPointsStructureRepository : BaseRepository
{
    public ChinesePokerPointsStructureRepository(IServer server) : base(server)
    {
    }

    /// <summary>
    /// Sends BLEntityItemArgs built with no ids, unlike the overload that passes the given
    /// structure ids.
    /// </summary>
    public Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>>
        LoadPointsStructureItems()
    {
        return
            DictionarySimplifiedServiceCall
                .AsyncCallTask<PokerLevelsStructureDictionaryItem>(DictionaryServiceMethodIdCM.GET_CHINESE_POKER_POINTS_STRUCTURE_ITEMS, server,
                    new BLEntityItemArgs());
    }

    public Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>>
        LoadPointsStructureItems(ICollection<BLBaseGUID> structureIds)
    {
        return
            DictionarySimplifiedServiceCall
                .AsyncCallTask<PokerLevelsStructureDictionaryItem>(DictionaryServiceMethodIdCM.GET_CHINESE_POKER_POINTS_STRUCTURE_ITEMS, server,
                    new BLEntityItemArgs(structureIds));
    }

    /// <summary>
    /// The structure is converted before the call, so a level that is not a
    /// ChinesePokerPointsStructureLevel throws here rather than on the server.
    /// </summary>
    public Task<AsyncCallEventArgs> CreatePointsStructures(ChinesePokerPointsStructure pointsStructure)
    {
        var chinesePokerPointsStructureTransport = ChinesePokerPointsStructureTransportConverter.ConvertToTransport(pointsStructure);
        return SimplifiedServiceCall
            .AsyncCallTask(MethodIdCM.CREATE_CHINESE_POKER_POINTS_STRUCTURE,
                server, new object[] { chinesePokerPointsStructureTransport }, typeof(PokerLevelsStructureReport));
    }

    public Task<AsyncCallEventArgs> UpdatePointsStructures(ChinesePokerPointsStructure pointsStructure)
    {
        var chinesePokerPointsStructureTransport = ChinesePokerPointsStructureTransportConverter.ConvertToTransport(pointsStructure);
        return SimplifiedServiceCall
            .AsyncCallTask(MethodIdCM.UPDATE_CHINESE_POKER_POINTS_STRUCTURE,
                server, new object[] { chinesePokerPointsStructureTransport }, typeof(PokerLevelsStructureReport));
    }

    public async Task<CallResult<ChinesePokerPointsStructure>> GetPointStructureById(BLBaseGUID pointStructureId)
    {
        // The converter type is passed as the reply type. Its private constructor takes the
        // transport structure and a server, and builds PointsStructure from them.
        var response = await SimplifiedServiceCall
            .AsyncCallTask(MethodIdCM.GET_CHINESE_POKER_POINTS_STRUCTURE,
                server, new object[] { pointStructureId.GetTransport() }, typeof(ChinesePokerPointsStructureTransportConverter));

        // IsLoaded is checked before the objects are read, and a response with no objects
        // returns Empty.
        if (!response.IsLoaded)
            return CallResult<ChinesePokerPointsStructure>.Empty;

        // Cast throws InvalidCastException if any object is of another type. Only the first
        // converter is used, and any further ones are ignored.
        var converter = response.Objects.Cast<ChinesePokerPointsStructureTransportConverter>().FirstOrDefault();

        return converter != null ? new CallResult<ChinesePokerPointsStructure>(converter.PointsStructure) : CallResult<ChinesePokerPointsStructure>.Empty;
    }
}
