/*
 * Carries the inputs for a pocket-card validation call. Game type, combination and the two card
 * values are fixed at construction, while the suited and paired flags can be set afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination
{
    internal class SCLPocketCardsValidationArgs
    {
        public SCLPocketCardsValidationArgs(BLBaseGUID gameType,
            BLBaseGUID combination,
            string pocketCard1,
            string pocketCard2)
        {
            GameType = gameType;
            Combination = combination;
            PocketCard1 = pocketCard1;
            PocketCard2 = pocketCard2;
        }
        public BLBaseGUID GameType { get; }
        public BLBaseGUID Combination { get; }
        public string PocketCard1 { get; }
        public string PocketCard2 { get; }
        public bool PocketCardsSuited { get; set; }
        public bool PocketCardsPaired { get; set; }
    }
}
