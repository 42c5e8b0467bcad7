/*
 * Turns one transport block config into enum form, using ids supplied by the server. The block
 * type is resolved by a block type converter. The three field lists share one field converter
 * built from the field ids, so all of them follow the same field-to-id mapping. The results are
 * exposed as read-only properties for use by the rest of the quick seat settings.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config
{
    public class QuickSeatBlockConfig
    {
        public QuickSeatBlockConfig(TQuickSeatBlockConfig tQuickSeatBlockConfig, QuickSeatBlockTypeIds quickSeatBlockTypeIds,
                                    QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            BlockType = new QuickSeatBlockTypeEnumConverter(quickSeatBlockTypeIds)
                       .CreateEnum(tQuickSeatBlockConfig.blockType);
            var quickSeatBlockFieldEnumConverter = new QuickSeatBlockFieldEnumConverter(quickSeatBlockFieldIds);
            DefaultAllowToChoose = quickSeatBlockFieldEnumConverter.CreateEnumList(tQuickSeatBlockConfig.defaultAllowToChoose);
            EnabledFields = quickSeatBlockFieldEnumConverter.CreateEnumList(tQuickSeatBlockConfig.enabledFields);
            SettableAllowToChoose = quickSeatBlockFieldEnumConverter.CreateEnumList(tQuickSeatBlockConfig.settableAllowToChoose);
        }

        public QuickSeatBlockType BlockType { get; }
        public IReadOnlyList<QuickSeatBlockField> DefaultAllowToChoose { get; }
        public IReadOnlyList<QuickSeatBlockField> EnabledFields { get; }
        public IReadOnlyList<QuickSeatBlockField> SettableAllowToChoose { get; }
    }
}
