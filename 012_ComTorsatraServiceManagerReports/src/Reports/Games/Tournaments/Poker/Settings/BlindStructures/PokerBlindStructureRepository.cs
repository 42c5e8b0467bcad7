/*
 * Issues the server calls for poker blind structures: listing dictionary items, creating and
 * updating a structure, and fetching one structure by id. Create and update send the structure in
 * its transport form built by PokerBlindStructureTransportConverter.Convert. The fetch reads the
 * reply objects as converter instances and takes the already built BlindStructure from the first
 * one. Every method returns a task, and only GetBlindStructureById unwraps the reply into a
 * CallResult.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures
{
    class PokerBlindStructureRepository : BaseRepository
    {
        public PokerBlindStructureRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Calls the same dictionary method as the overload below, but with BLEntityItemArgs built
        /// without an id list.
        /// </summary>
        public Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> LoadBlindStructureItems()
        {
            return DictionarySimplifiedServiceCall.AsyncCallTask<PokerLevelsStructureDictionaryItem>(DictionaryServiceMethodIdCM.GET_BLIND_STRUCTURE_ITEMS, server, new BLEntityItemArgs());
        }

        public Task<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> LoadBlindStructureItems(ICollection<BLBaseGUID> structureIds)
        {
            // The given ids are handed to BLEntityItemArgs, so the request names these structures.
            return DictionarySimplifiedServiceCall.AsyncCallTask<PokerLevelsStructureDictionaryItem>(DictionaryServiceMethodIdCM.GET_BLIND_STRUCTURE_ITEMS, server, new BLEntityItemArgs(structureIds));
        }

        public Task<AsyncCallEventArgs> CreateBlindStructure(PokerBlindStructure blindStructure)
        {
            // Create and update send the same payload and differ only in the method id.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_BLIND_STRUCTURE, server, new object[]
            {
                PokerBlindStructureTransportConverter.Convert(blindStructure)
            }, typeof(PokerLevelsStructureReport));
        }

        public Task<AsyncCallEventArgs> UpdateBlindStructure(PokerBlindStructure blindStructure)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_BLIND_STRUCTURE, server, new object[]
            {
                PokerBlindStructureTransportConverter.Convert(blindStructure)
            }, typeof(PokerLevelsStructureReport));
        }

        /// <summary>
        /// The first returned object, if any, is taken before IsLoaded is checked; when none is
        /// returned the empty result is given.
        /// </summary>
        public async Task<CallResult<PokerBlindStructure>> GetBlindStructureById(BLBaseGUID blindStructureId)
        {
            // The id goes as its transport form and is the only argument; the reply type named
            // here is the converter itself, so its objects are read back as converters.
            AsyncCallEventArgs e = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_BLIND_STRUCTURE, server, new object[]
            {
                blindStructureId.GetTransport()
            }, typeof(PokerBlindStructureTransportConverter));
            PokerBlindStructureTransportConverter converter = e.Objects.Cast<PokerBlindStructureTransportConverter>().FirstOrDefault();
            // Both conditions must hold, so a failed reply yields CallResult.Empty even when it
            // contains an object.
            return e.IsLoaded && converter != null ? new CallResult<PokerBlindStructure>(converter.BlindStructure) : CallResult<PokerBlindStructure>.Empty;
        }
    }
}
