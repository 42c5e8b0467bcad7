/*
 * Converts a transport game-type configuration into lookups keyed by BLBaseGUID. Combination ids
 * are mapped to their names, and the game type's display name is resolved from the session cache
 * for the given server.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters
{
    using System.Collections.Generic;
    using System.Linq;
    using TransportLayer;
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;

    internal class HclGameTypeConfig
    {
        public HclGameTypeConfig(THclGameTypeConfig transport, IServer server)
        {
            // ToDictionary throws if two combinations in the transport share the same guid.
            Combinations = transport.combinations.ToDictionary(
                minCombination => TLConverterBase.GetBaseGUID(minCombination.guid),
                minCombination => minCombination.name
            );

            GameType = TLConverterBase.GetBaseGUID(transport.gameType);
            // This line depends on the server's cached games config already holding this game
            // type.
            GameTypeName = SessionDataCache.Instance[server].GamesConfig.PokerGameTypesDictionary[GameType];
            ShowBothPocketCardsFlag = transport.showBothPocketCardsFlag;
        }

        public string GameTypeName { get; }

        public IReadOnlyDictionary<BLBaseGUID, string> Combinations { get; }

        public BLBaseGUID GameType { get; }

        public bool ShowBothPocketCardsFlag { get; }
    }
}
