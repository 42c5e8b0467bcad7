/*
 * Maps each listed quick-seat block type to its server GUID for GuidEnumConverter. Every GUID is
 * read once, at construction, from the same-named property of the caller's ids object. The
 * initializer uses Dictionary.Add, so listing a type twice throws ArgumentException when the
 * converter is created. A type left out of the list has no GUID in the map.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    internal class QuickSeatBlockTypeEnumConverter : GuidEnumConverter<QuickSeatBlockType>
    {
        public QuickSeatBlockTypeEnumConverter(QuickSeatBlockTypeIds quickSeatBlockTypeIds) 
            : base(new Dictionary<QuickSeatBlockType, BLBaseGUID>
            {
                {QuickSeatBlockType.PokerTablesWizard, quickSeatBlockTypeIds.PokerTablesWizard },
                {QuickSeatBlockType.PokerBoostWizard, quickSeatBlockTypeIds.PokerBoostWizard },
                {QuickSeatBlockType.ChineseTablesWizard, quickSeatBlockTypeIds.ChineseTablesWizard },
                {QuickSeatBlockType.RummyTablesWizard, quickSeatBlockTypeIds.RummyTablesWizard },
                {QuickSeatBlockType.TableList, quickSeatBlockTypeIds.TableList },
                {QuickSeatBlockType.TournamentList, quickSeatBlockTypeIds.TournamentList },
                {QuickSeatBlockType.WindfallList, quickSeatBlockTypeIds.WindfallList },
                {QuickSeatBlockType.DirectLink, quickSeatBlockTypeIds.DirectLink },
                {QuickSeatBlockType.ChineseTablesSmartTile, quickSeatBlockTypeIds.ChineseTablesSmartTile },
                {QuickSeatBlockType.PokerBoostSmartTile, quickSeatBlockTypeIds.PokerBoostSmartTile },
                {QuickSeatBlockType.PokerTablesSmartTile, quickSeatBlockTypeIds.PokerTablesSmartTile },
                {QuickSeatBlockType.RummyTablesSmartTile, quickSeatBlockTypeIds.RummyTablesSmartTile },
                {QuickSeatBlockType.WindfallsSmartTile, quickSeatBlockTypeIds.WindfallsSmartTile },
            })
        {

        }
    }
}
