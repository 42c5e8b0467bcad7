/*
 * Editable combination settings for a mission: a count, a combination id, a pocket-card
 * requirement, two pocket card strings, and paired and suited flags.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased
{
    internal interface IMissionCombinationParams
    {
        int CombinationsNumber { get; set; }
        BLBaseGUID Combination { get; set; }
        bool CombinationMustIncludePocketCards { get; set; }
        string PocketCard1 { get; set; }
        string PocketCard2 { get; set; }
        bool PocketCardsPaired { get; set; }
        bool PocketCardsSuited { get; set; }
    }
}
