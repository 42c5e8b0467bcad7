/*
 * Converts one transport category config into enum form: its allowed block types, a config per
 * block type, and its name. Type and field ids from the server drive every conversion. Block
 * configs are looked up by type through GetQuickSeatBlockConfig.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config
{
    public class QuickSeatCategoryConfig: BLBaseIdentifiableObject<TQuickSeatCategoryConfig>
    {
        private readonly IReadOnlyDictionary<QuickSeatBlockType, QuickSeatBlockConfig> blockConfigs;

        public QuickSeatCategoryConfig(TQuickSeatCategoryConfig transport, QuickSeatBlockTypeIds quickSeatBlockTypeIds,
                                       QuickSeatBlockFieldIds quickSeatBlockFieldIds) : base(transport)
        {
            AllowedBlockTypes =
                new QuickSeatBlockTypeEnumConverter(quickSeatBlockTypeIds).CreateEnumList(transport.allowedBlockTypes);
            // ToDictionary throws if two transport block configs resolve to the same block type.
            blockConfigs =
                transport.blockConfigs.Select(tQuickSeatBlockConfig => new QuickSeatBlockConfig(tQuickSeatBlockConfig,
                                                 quickSeatBlockTypeIds, quickSeatBlockFieldIds)) 
                         .ToDictionary(blockConfig => blockConfig.BlockType, blockConfig => blockConfig);
            Name = transport.name;
        }

        public IReadOnlyList<QuickSeatBlockType> AllowedBlockTypes { get; }
        public string Name { get; }

        /// <summary>
        /// A type that has no config throws TorsatraException instead of returning null.
        /// </summary>
        public QuickSeatBlockConfig GetQuickSeatBlockConfig(QuickSeatBlockType quickSeatBlockType)
        {
            // ContainsKey is checked first so the failure names the missing block type rather than
            // surfacing as KeyNotFoundException.
            if (!blockConfigs.ContainsKey(quickSeatBlockType))
            {
                throw new TorsatraException($"Cant find config for block type: {quickSeatBlockType}");
            }

            return blockConfigs[quickSeatBlockType];
        }
    }
}
