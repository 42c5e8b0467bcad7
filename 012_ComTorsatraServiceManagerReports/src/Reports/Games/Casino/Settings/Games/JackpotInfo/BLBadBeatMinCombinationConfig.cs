/*
 * Reads one game type's minimum combination settings from the transport form: the game type GUID,
 * its caption and its combinations. CombinationTransportConverter converts each transport
 * combination, and the results are keyed by their Id for lookup. All values are fixed at
 * construction.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class BLBadBeatMinCombinationConfig
    {
        public BLBadBeatMinCombinationConfig(
            TBadBeatMinCombinationConfig transport,
            IServer server)
        {
            GameType = TLConverterBase.GetBaseGUID(transport.gameType);
            // ToDictionary throws on a duplicate key, so two combinations with the same Id make
            // construction fail. Select throws if transport.combinations is null.
            MinCombinations = transport.combinations
                .Select(combination => CombinationTransportConverter.Create(combination))
                .ToDictionary(combination => combination.Id);
            GameTypeName = transport.caption;
        }

        public BLBaseGUID GameType { get; }

        public string GameTypeName { get; }

        public IReadOnlyDictionary<BLBaseGUID, Combination> MinCombinations { get; }
    }
}
