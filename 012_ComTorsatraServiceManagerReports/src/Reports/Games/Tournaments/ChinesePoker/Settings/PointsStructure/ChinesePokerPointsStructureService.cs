/*
 * Adapts ChinesePokerPointsStructureRepository to the generic PokerLevelsStructureService by
 * delegating each override to it. Create and update cast the base structure down to
 * ChinesePokerPointsStructure before calling the repository. Reads re-wrap the repository results
 * into base-typed results.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure;

internal class ChinesePokerPointsStructureService : PokerLevelsStructureService
{
    private readonly ChinesePokerPointsStructureRepository pointsStructureRepository;

    public ChinesePokerPointsStructureService(ChinesePokerPointsStructureRepository pointsStructureRepository)
    {
        this.pointsStructureRepository = pointsStructureRepository;
    }

    public override async Task<CallResult<PokerLevelsStructure>> GetStructureById(BLBaseGUID structureId)
    {
        var result = await pointsStructureRepository.GetPointStructureById(structureId);

        // Carries IsLoaded and Value across into a CallResult typed for the base structure, so
        // callers of the generic service need not know the Chinese type.
        return new CallResult<PokerLevelsStructure>(result.IsLoaded, result.Value);
    }

    protected override Task<AsyncCallEventArgs> CreateStructure(PokerLevelsStructure structure)
    {
        // This is a hard cast, so passing any other PokerLevelsStructure subtype throws
        // InvalidCastException.
        var pointsStructure = (ChinesePokerPointsStructure)structure;
        return pointsStructureRepository.CreatePointsStructures(pointsStructure);
    }

    protected override Task<AsyncCallEventArgs> UpdateStructure(PokerLevelsStructure structure)
    {
        var pointsStructure = (ChinesePokerPointsStructure)structure;
        return pointsStructureRepository.UpdatePointsStructures(pointsStructure);
    }

    public override async Task<ListCallResult<PokerLevelsStructureDictionaryItem>> GetStructureItems()
    {
        var result =
            await pointsStructureRepository.LoadPointsStructureItems();

        // A failed load gives EmptyList instead of reading result.Objects.
        return result.IsLoaded
            ? new ListCallResult<PokerLevelsStructureDictionaryItem>(result.Objects)
            : ListCallResult<PokerLevelsStructureDictionaryItem>.EmptyList;
    }
}
