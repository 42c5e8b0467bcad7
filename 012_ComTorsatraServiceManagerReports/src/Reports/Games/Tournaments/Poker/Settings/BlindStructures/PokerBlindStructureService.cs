/*
 * Adapts the blind structure repository to the generic PokerLevelsStructureService, so shared
 * level-structure code can fetch, list, create and update blind structures. Fetched results are
 * rewrapped under the base structure type. Create and update downcast the structure they receive
 * before passing it on. A failed list call is turned into an empty list.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures
{
    class PokerBlindStructureService : PokerLevelsStructureService
    {
        readonly PokerBlindStructureRepository pokerBlindStructuresRepository;

        public PokerBlindStructureService(PokerBlindStructureRepository pokerBlindStructuresRepository)
        {
            this.pokerBlindStructuresRepository = pokerBlindStructuresRepository;
        }

        public override async Task<CallResult<PokerLevelsStructure>> GetStructureById(BLBaseGUID structureId)
        {
            CallResult<PokerBlindStructure> result = await pokerBlindStructuresRepository.GetBlindStructureById(structureId);
            // IsLoaded and Value are copied over, so the caller sees the same outcome under the
            // base type.
            return new CallResult<PokerLevelsStructure>(result.IsLoaded, result.Value);
        }

        /// <summary>
        /// The cast throws InvalidCastException if a structure of another PokerLevelsStructure
        /// subclass reaches this service; UpdateStructure has the same requirement.
        /// </summary>
        protected override Task<AsyncCallEventArgs> CreateStructure(PokerLevelsStructure structure) => pokerBlindStructuresRepository.CreateBlindStructure((PokerBlindStructure)structure);

        protected override Task<AsyncCallEventArgs> UpdateStructure(PokerLevelsStructure structure) => pokerBlindStructuresRepository.UpdateBlindStructure((PokerBlindStructure)structure);

        public override async Task<ListCallResult<PokerLevelsStructureDictionaryItem>> GetStructureItems()
        {
            var callresult = await pokerBlindStructuresRepository.LoadBlindStructureItems();
            // When IsLoaded is false, any returned objects are discarded and EmptyList is returned
            // instead.
            return callresult.IsLoaded ? new ListCallResult<PokerLevelsStructureDictionaryItem>(callresult.Objects) : ListCallResult<PokerLevelsStructureDictionaryItem>.EmptyList;
        }
    }
}
