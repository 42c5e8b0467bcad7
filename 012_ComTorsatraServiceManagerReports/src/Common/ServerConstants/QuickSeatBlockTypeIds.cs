/*
 * Wraps the quick-seat block type values of a TQuickSeatBlockType transport object as BLBaseGUID
 * ids, so report code holds them as typed properties instead of reading the transport itself. The
 * constructor is the only place values enter. It reads thirteen transport fields once and keeps
 * each result in a get-only property, so an instance never changes after it is built. Each
 * construction makes fresh BLBaseGUID objects.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class QuickSeatBlockTypeIds
    {
        /// <summary>
        /// Every id is built the same way: 0 is the first BLBaseGUID argument and the matching
        /// transport field is the second. Adding a block type takes one assignment here and one
        /// property below.
        /// </summary>
        public QuickSeatBlockTypeIds(TQuickSeatBlockType quickSeatBlockType)
        {
            ChineseTablesWizard = new BLBaseGUID(0, quickSeatBlockType.CHINESE_TABLES_WIZARD);
            DirectLink = new BLBaseGUID(0, quickSeatBlockType.DIRECT_LINK);
            PokerBoostWizard = new BLBaseGUID(0, quickSeatBlockType.POKER_BOOST_WIZARD);
            PokerTablesWizard = new BLBaseGUID(0, quickSeatBlockType.POKER_TABLES_WIZARD);
            RummyTablesWizard = new BLBaseGUID(0, quickSeatBlockType.RUMMY_TABLES_WIZARD);
            TableList = new BLBaseGUID(0, quickSeatBlockType.TABLE_LIST);
            TournamentList = new BLBaseGUID(0, quickSeatBlockType.TOURNAMENT_LIST);
            WindfallList = new BLBaseGUID(0, quickSeatBlockType.WINDFALL_LIST);
            ChineseTablesSmartTile = new BLBaseGUID(0, quickSeatBlockType.CHINESE_TABLES_SMART_TILE);
            PokerBoostSmartTile = new BLBaseGUID(0, quickSeatBlockType.POKER_BOOST_SMART_TILE);
            PokerTablesSmartTile = new BLBaseGUID(0, quickSeatBlockType.POKER_TABLES_SMART_TILE);
            RummyTablesSmartTile = new BLBaseGUID(0, quickSeatBlockType.RUMMY_TABLES_SMART_TILE);
            WindfallsSmartTile = new BLBaseGUID(0, quickSeatBlockType.WINDFALLS_SMART_TILE);
        }

        /// <summary>
        /// Get-only auto-properties, so only the constructor can set them.
        /// </summary>
        public BLBaseGUID ChineseTablesWizard { get; }
        public BLBaseGUID DirectLink { get; }
        public BLBaseGUID PokerBoostWizard { get; }
        public BLBaseGUID PokerTablesWizard { get; }
        public BLBaseGUID RummyTablesWizard { get; }
        public BLBaseGUID TableList { get; }
        public BLBaseGUID TournamentList { get; }
        public BLBaseGUID WindfallList { get; }
        public BLBaseGUID ChineseTablesSmartTile { get; }
        public BLBaseGUID PokerBoostSmartTile { get; }
        public BLBaseGUID PokerTablesSmartTile { get; }
        public BLBaseGUID RummyTablesSmartTile { get; }
        public BLBaseGUID WindfallsSmartTile { get; }
    }
}
